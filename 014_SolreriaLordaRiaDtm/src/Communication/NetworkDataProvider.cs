/*
 * Exposes the device's network data by passing the device model to NetworkDataBase, adding no
 * behaviour of its own.
 */
using Fdt;
using Fdt.Dtm;
using Fdt.Dtm.Network;
using SydaRio.DtmManager.Communication;
using SydaRio.DtmManager.FdtIntegration;


namespace Solreria.LordaRia.Dtm.Communication
{
    internal class NetworkDataProvider : NetworkDataBase
    {
        public NetworkDataProvider(DeviceModelBase deviceModel)
            : base(deviceModel)
        {
        }
    }
}
