// Stand-in for SydaRio.DtmManager.Communication.NetworkDataBase of the outside DTM framework: a DTM's network data: its
// active protocols and bus addresses, as the frame reads and sets them.

using Fdt;
using Fdt.Dtm.Network;
using SydaRio.DtmManager.FdtIntegration;

namespace SydaRio.DtmManager.Communication
{
    public abstract class NetworkDataBase : INetworkData
    {
        protected NetworkDataBase(DeviceModelBase deviceModel)
        {
            DeviceModel = deviceModel;
            ActiveProtocols = new FdtList<BusCategory>();
        }

        protected DeviceModelBase DeviceModel { get; private set; }

        public FdtList<BusCategory> ActiveProtocols { get; set; }

        /// <summary>
        /// Takes the bus address a parent DTM sets; nothing in this build reads it back, so none is
        /// kept.
        /// </summary>
        public void SetAddressInfo(AddressInfo addressInfo)
        {
        }
    }
}
