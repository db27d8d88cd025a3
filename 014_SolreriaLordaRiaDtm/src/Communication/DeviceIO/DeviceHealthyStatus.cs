namespace Solreria.LordaRia.Dtm.Communication.DeviceIO
{
    /// <summary>
    /// Device Status Constants
    /// </summary>
    public enum DeviceHealthyStatus
    {
        /// <summary>
        /// No Status
        /// </summary>
        None,
        /// <summary>
        /// Normal Status
        /// </summary>
        Normal,
        /// <summary>
        /// Maintenance Required Status
        /// </summary>
        MaintenanceRequired,
        /// <summary>
        /// Out of Specification Status
        /// </summary>
        OutOfSpecification,
        /// <summary>
        /// Functional Check Status
        /// </summary>
        FunctionalCheck,
        /// <summary>
        /// Failure Status
        /// </summary>
        Failure
    }
}
