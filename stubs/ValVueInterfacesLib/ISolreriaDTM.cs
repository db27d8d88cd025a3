// Stand-in for ValVueInterfacesLib.ISolreriaDTM of the COM interfaces of the product DTMs (ValVueInterfacesLib).
namespace ValVueInterfacesLib
{
    /// <summary>The licence interface of the product DTMs.</summary>
    public interface ISolreriaDTM
    {
        void DtmLicenseInfo(string licenseKey, string licenseCode, object reserved);
    }
}
