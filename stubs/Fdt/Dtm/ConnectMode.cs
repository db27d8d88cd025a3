// Stand-in for Fdt.Dtm.ConnectMode of the FDT 2 standard.
namespace Fdt.Dtm
{
    /// <summary>How a DTM connects to its device.</summary>
    public enum ConnectMode
    {
        Online,
        OnlineExclusive,
        Simulation
    }
}
