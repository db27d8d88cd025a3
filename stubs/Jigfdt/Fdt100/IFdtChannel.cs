// Stand-in for Jigfdt.Fdt100.IFdtChannel of the FDT 1.2 COM interop assembly Jigfdt: the interface of one communication channel of a DTM.
namespace Jigfdt.Fdt100
{
    public interface IFdtChannel
    {
        string GetChannelParameters(string parameterPath, string protocolId);
        string GetChannelPath();
        bool SetChannelParameters(string parameterPath, string protocolId, string XmlDocument);
    }
}
