using Solreria.LordaRia.Dtm.Shared;

namespace Solreria.LordaRia.Dtm
{
    /// <summary>
    /// DTM functions the business logic opens itself.
    /// </summary>
    public enum FunctionId
    {
        /// <summary>
        /// The modal dialog that sets the comm server's address and port.
        /// </summary>
        HartNetworkSetting = Constants.AdvancedSettingsUIFunctionId
    }
}
