namespace Solreria.LordaRia.Dtm.Communication.DeviceIO
{
    /// <summary>
    /// Icon for Device Status
    /// </summary>
    public enum DeviceStatusIcon
    {
        /// <summary>
        /// Normal Icon (green)
        /// </summary>
        Normal,
        /// <summary>
        /// Warning Icon (Dark Yellow)
        /// </summary>
        Warning,
        /// <summary>
        /// Critical Icon (red)
        /// </summary>
        Critical
    }
}
