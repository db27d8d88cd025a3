// Stand-in for the network data interface of a DTM as the FDT 2 standard gives it to the frame and
// parent DTMs: its active protocols and bus addresses.
namespace Fdt.Dtm.Network
{
    public interface INetworkData
    {
        FdtList<BusCategory> ActiveProtocols { get; set; }

        void SetAddressInfo(AddressInfo addressInfo);
    }
}
