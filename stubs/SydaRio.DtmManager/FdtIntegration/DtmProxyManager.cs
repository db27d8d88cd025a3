// Stand-in for SydaRio.DtmManager.FdtIntegration.DtmProxyManager of the outside DTM framework: takes
// proxies of DTM instances from the frame and gives each back when its last user releases it.
using System;
using System.Collections.Generic;
using Fdt.Frame;

namespace SydaRio.DtmManager.FdtIntegration
{
    public class DtmProxyManager
    {
        private readonly DtmComponent _dtmComponent;
        private readonly Dictionary<Guid, KeyValuePair<IDtmProxy, int>> _proxies = new Dictionary<Guid, KeyValuePair<IDtmProxy, int>>();
        private readonly object _lock = new object();

        /// <summary>
        /// Proxies come from the frame the component is loaded by at the time they are asked for.
        /// </summary>
        public DtmProxyManager(DtmComponent dtmComponent)
        {
            _dtmComponent = dtmComponent;
        }

        public IDtmProxy GetProxy(Guid dtmSystemTag)
        {
            lock (_lock)
            {
                KeyValuePair<IDtmProxy, int> entry;
                if (_proxies.TryGetValue(dtmSystemTag, out entry))
                {
                    _proxies[dtmSystemTag] = new KeyValuePair<IDtmProxy, int>(entry.Key, entry.Value + 1);
                    return entry.Key;
                }

                if (_dtmComponent.FrameApplication == null)
                {
                    throw new InvalidOperationException("The DTM is not loaded by a frame application.");
                }

                IDtmProxy proxy = _dtmComponent.FrameApplication.GetDtmProxy(dtmSystemTag);
                if (proxy == null)
                {
                    throw new ArgumentException("The frame knows no DTM with this system tag.", "dtmSystemTag");
                }

                _proxies[dtmSystemTag] = new KeyValuePair<IDtmProxy, int>(proxy, 1);
                return proxy;
            }
        }

        public void ReleaseProxy(Guid dtmSystemTag)
        {
            lock (_lock)
            {
                KeyValuePair<IDtmProxy, int> entry;
                if (!_proxies.TryGetValue(dtmSystemTag, out entry))
                {
                    return;
                }

                if (entry.Value > 1)
                {
                    _proxies[dtmSystemTag] = new KeyValuePair<IDtmProxy, int>(entry.Key, entry.Value - 1);
                    return;
                }

                _proxies.Remove(dtmSystemTag);
                _dtmComponent.FrameApplication.ReleaseDtmProxy(entry.Key);
            }
        }

        /// <summary>
        /// Runs the action with the proxy and releases the proxy afterwards, also when the action
        /// throws.
        /// </summary>
        public void DtmProxyUsingScope(Guid dtmSystemTag, Action<IDtmProxy> action)
        {
            IDtmProxy proxy = GetProxy(dtmSystemTag);
            try
            {
                action(proxy);
            }
            finally
            {
                ReleaseProxy(dtmSystemTag);
            }
        }
    }
}
