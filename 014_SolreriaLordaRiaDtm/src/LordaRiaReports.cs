namespace Solreria.LordaRia.Dtm
{
    /// <summary>
    /// Report ids of the DTM.
    /// </summary>
    public enum LordaRiaReports
    {
        OfflineParametersReport = 1
    }
}
