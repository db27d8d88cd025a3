using SydaRio.DtmManager.Communication;
using SydaRio.DtmManager.FdtIntegration;
using Solreria.LordaRia.Dtm.Communication;
using Solreria.LordaRia.Dtm.Communication.CommunicationDriver;
using Solreria.LordaRia.Dtm.Functions;
using Solreria.LordaRia.Dtm.ParameterExposure;
using Solreria.LordaRia.Dtm.Ports;

namespace Solreria.LordaRia.Dtm
{
    /// <summary>
    /// The business object of one LordaRia DTM instance, created by the DTM Common Component. It
    /// creates the DTM's components and hands them to the framework's device model.
    /// </summary>
    public class DeviceModel : DeviceModelBase
    {
        public DeviceModel(DtmComponent dtmComponent)
            : base(dtmComponent)
        {
            DeviceServerConnections = new DeviceServerConnections();

            var offlineDataset = new OfflineDataset(this);
            offlineDataset.SetupParameters();
            base.OfflineDataset = offlineDataset;

            CommunicationHandler = new CommunicationHandler(this);
            ChildCommunicationChannel = new ChildCommunicationChannel(
                new ChildCommunication(this), new ChildScanning(this), new ChildSubTopology(this), new ChildDtmEvents(this));
            UserInterfaceConnector = new UserInterfaceConnector(this);
            Reporting = new Reporting(this);
            InstanceData = new InstanceData(this);
            Ports = new PortsProvider(this);
            HardwareInformation = new HardwareInformation(this);
            NetworkData = new NetworkDataProvider(this);
            NetworkInfoValidation = new NetworkInfoValidation(this);
            ProcessImage = new ProcessImage(this);
            CommandFunctions = new CommandFunctionProvider(this);
        }

        /// <summary>
        /// The comm-server clients, one per COM port.
        /// </summary>
        internal DeviceServerConnections DeviceServerConnections { get; private set; }

        internal new OfflineDataset OfflineDataset
        {
            get { return (OfflineDataset)base.OfflineDataset; }
        }
    }
}
