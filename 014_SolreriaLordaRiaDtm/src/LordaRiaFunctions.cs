using Solreria.LordaRia.Dtm.Shared;

namespace Solreria.LordaRia.Dtm
{
    /// <summary>
    /// DTM functions that reports are linked to.
    /// </summary>
    public enum LordaRiaFunctions
    {
        /// <summary>
        /// The configuration screen that shows the offline parameters.
        /// </summary>
        OfflineParameters = Constants.ConfigurationUiFunctionId
    }
}
