using System;
using System.Collections.Generic;
using Fdt;
using Fdt.Dtm.Network;
using Fdt.Frame;
using Fdt.Frame.Ui;

namespace HartDtmHost
{
    /// <summary>The frame application as the DTM sees it: it hands out the proxies of the DTMs it holds.</summary>
    internal class Frame : IFrameApplication
    {
        private readonly Dictionary<Guid, DtmProxy> _dtms = new Dictionary<Guid, DtmProxy>();

        public IFrameUi FrameUi
        {
            get { return null; }
        }

        public DtmProxy Add(Guid dtmSystemTag, string label)
        {
            var proxy = new DtmProxy { DtmSystemTag = dtmSystemTag, DtmSystemGuiLabel = label };
            _dtms.Add(dtmSystemTag, proxy);
            return proxy;
        }

        public IDtmProxy GetDtmProxy(Guid dtmSystemTag)
        {
            DtmProxy proxy;
            return _dtms.TryGetValue(dtmSystemTag, out proxy) ? proxy : null;
        }

        public void ReleaseDtmProxy(IDtmProxy dtmProxy)
        {
        }
    }

    /// <summary>The frame's proxy of a DTM instance, with the network data a parent DTM sets.</summary>
    internal class DtmProxy : IDtmProxy, INetworkData
    {
        public Guid DtmSystemTag { get; set; }

        public string DtmSystemGuiLabel { get; set; }

        public INetworkData NetworkData
        {
            get { return this; }
        }

        public FdtList<BusCategory> ActiveProtocols { get; set; }

        public AddressInfo Address { get; private set; }

        public void SetAddressInfo(AddressInfo addressInfo)
        {
            Address = addressInfo;
        }
    }
}
