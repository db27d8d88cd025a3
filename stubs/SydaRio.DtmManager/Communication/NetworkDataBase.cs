// Stand-in for SydaRio.DtmManager.Communication.NetworkDataBase of the outside DTM framework: a DTM's network data: its
// active protocols and bus addresses, as the frame reads and sets them.

using Fdt;
using Fdt.Dtm.Network;
using SydaRio.DtmManager.FdtIntegration;

namespace SydaRio.DtmManager.Communication
{
    public abstract class NetworkDataBase : INetworkData
    {
        private readonly FdtList<AddressInfo> _addressInfos = new FdtList<AddressInfo>();

        protected NetworkDataBase(DeviceModelBase deviceModel)
        {
            DeviceModel = deviceModel;
            ActiveProtocols = new FdtList<BusCategory>();
        }

        protected DeviceModelBase DeviceModel { get; private set; }

        public FdtList<BusCategory> ActiveProtocols { get; set; }

        public FdtList<AddressInfo> AddressInfos
        {
            get { return _addressInfos; }
        }

        /// <summary>Replaces the addresses held for the protocol of the given info.</summary>
        public void SetAddressInfo(AddressInfo addressInfo)
        {
            _addressInfos.RemoveAll(info => info.ProtocolId == addressInfo.ProtocolId);
            _addressInfos.Add(addressInfo);
        }
    }
}
