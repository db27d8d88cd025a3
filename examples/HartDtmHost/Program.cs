/*
 * Hosts one HART communication DTM through the interaction manager, with a local frame that
 * records every DTM it adds. It sets the network settings from the server address, goes online and
 * scans the single channel. It then adds the first device found as a child, addresses it, runs
 * command 0, polls it through live scanning, goes offline and generates the first report. There is
 * no argument check: fewer than three arguments throw on the index.
 */
using System;
using System.IO;
using System.Linq;
using Cynorix.ClrExtension;
using Fdt;
using Fdt.Communication;
using Fdt.Communication.Hart;
using Fdt.Deployment;
using Fdt.Dtm;
using Fdt.Dtm.CommonComponent.Contract.Communication;
using Fdt.Dtm.Hart;
using Fdt.Dtm.Network;
using Fdt.Dtm.Network.Hart;
using Fdt.Hart;
using Fdt.InteractionManagement;
using Solreria.LordaRia.Dtm.Shared;
using Solreria.LordaRia.Dtm.Shared.DtmUiMessages;
using SydaRio.DtmManager.Communication;
using SydaRio.DtmManager.FdtIntegration;

namespace HartDtmHost
{
    /// <summary>
    /// The FDT 2 frame's part for the HART communication DTM: creates it through the Common
    /// Component, points it at the comm server, goes online, scans, connects one device as a child,
    /// polls once, goes offline and writes the offline report.
    /// Arguments: comm server address (http://host:port), the folder that holds
    /// DeviceStatusDefinitions/HART, the folder the report is written to.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var server = new Uri(args[0]);
            string definitionsFolder = Path.GetFullPath(args[1]);
            string reportFolder = Path.GetFullPath(args[2]);

            var frame = new Frame();
            var manager = new InteractionManager();
            // The DTM loads by assembly, class and type ID, with a fresh system tag.
            manager.Initialize(true);
            Guid dtmTag = Guid.NewGuid();
            var dtm = (DtmComponent)manager.LoadDtm(new DtmObjectLoadingInfo
            {
                DtmObjectRef = new DynamicClassReference { Assembly = new AssemblyInfo { AssemblyName = "SolreriaLordaRiaDtm" }, ClassName = "Solreria.LordaRia.Dtm.DeviceModel" },
                DtmTypeId = new Guid("33725d86-d1be-4801-a479-c9fbdb73c5e0"),
                DtmSystemTag = dtmTag
            });
            // The frame is told about the DTM under its tag before it becomes the DTM's frame
            // application.
            frame.Add(dtmTag, dtm.RuntimeInformation.DtmSystemGuiLabel);
            dtm.FrameApplication = frame;
            DeviceModelBase model = dtm.DeviceModel;
            Console.WriteLine("Created " + model.GetType().FullName + " '" + dtm.RuntimeInformation.DtmSystemGuiLabel + "'");
            Console.WriteLine("UI functions: " + string.Join(", ", model.GetExecutableFunctions().Select(f => f.FunctionId)));

            // Only the host and port of the URI are used; the other fields go to the DTM as fixed
            // values.
            model.UserInterfaceConnector.ProcessRequest(Constants.NetworkSettingsUIFunctionId, new SetNetworkSettingsInfoRequest(Guid.NewGuid(), new NetworkSettingsInfo
            {
                HttpAddress = server.Host, HttpPort = server.Port.ToString(), SerialInterface = 1, ConnectionMode = 0, Master = 1, StartAddress = 0, EndAddress = 15
            }));

            model.CommunicationHandler.GoOnline(ConnectMode.Online, DeviceTypeCheckMode.NoDeviceTypeCheck);
            Console.WriteLine("Online state: " + dtm.RuntimeInformation.DtmOnlineState);

            // Single throws unless the DTM reports exactly one channel.
            string channelId = model.CommunicationHandler.GetChannelConfigurations().Single().Id;
            var found = model.ChildCommunicationChannel.Scanning.BeginScan(channelId, new ScanRequest(HartBasicInfo.ProtocolId)).GetResult()
                             .Cast<DeviceScanInfo<HartDeviceScanInfo>>().Select(info => info.ScanInfo).ToList();
            Console.WriteLine("Scan of " + channelId + ": " + found.Count + " devices");
            foreach (HartDeviceScanInfo device in found)
            {
                Console.WriteLine(string.Format("  address {0} tag {1} manufacturer {2} device type {3} device id {4} HART {5}",
                                  device.Address.ShortAddress, device.Address.ShortTag, device.ManufacturerIdentificationCode,
                                  device.DeviceTypeCode, device.DeviceID, device.HartMajorRevisionNumber));
            }

            // First throws if the scan found no device.
            HartDeviceScanInfo first = found.First();
            Guid childTag = Guid.NewGuid();
            DtmProxy child = frame.Add(childTag, first.Address.ShortTag);
            // The child is added under the same tag the frame stored it with, then addressed with
            // the scanned address.
            model.ChildCommunicationChannel.SubTopology.BeginChildAdded(channelId, new TypeInfo(Guid.NewGuid()), childTag, Guid.Empty).Wait();
            model.ChildCommunicationChannel.SubTopology.BeginSetChildrenAddresses(channelId, new FdtList<DeviceAddressInfo>(
                new DeviceAddressInfo(childTag) { ProtocolId = HartBasicInfo.ProtocolId, Address = new DeviceAddress<HartDeviceAddress>(0, first.Address) }), SetDeviceAddressMethod.AutomaticAddressing).GetResult();
            HartDeviceAddress childAddress = ((DeviceAddress<HartDeviceAddress>)child.Address.DeviceAddresses.Single()).ProtocolAddress;
            Console.WriteLine("Child " + child.DtmSystemGuiLabel + " added: protocol " + child.ActiveProtocols.Single().ProtocolName
                              + " " + child.ActiveProtocols.Single().CommunicationType + ", short address " + childAddress.ShortAddress);

            ChannelCommunication channel = model.ChildCommunicationChannel.Communication.GetChannelCommunication(channelId);
            ConnectResponse connected = channel.BeginConnect(new HartConnectRequest(HartBasicInfo.ProtocolId, childTag, childAddress)).GetResult();
            // A transaction that sends command 0 on the connection just opened; it is disconnected
            // again right after.
            var answer = (HartTransactionResponse)channel.BeginTransaction(connected.CommunicationReference,
                new FdtList<TransactionRequest>(new HartTransactionRequest(0))).GetResult().Single();
            byte[] data = answer.CommunicationData;
            Console.WriteLine("Command 0: response code " + answer.Status.CommandStatus + ", device status " + answer.Status.DeviceStatus
                              + ", data " + BitConverter.ToString(data));
            // The device ID joins bytes 9 to 11, highest byte first: bytes 0x01, 0x02, 0x03 give
            // 66051.
            Console.WriteLine(string.Format("  manufacturer {0}, device type {1}, device id {2}", data[1], data[2], (data[9] << 16) | (data[10] << 8) | data[11]));
            channel.BeginDisconnect(new HartDisconnectRequest(connected.CommunicationReference)).GetResult();

            // Relative paths resolve against the current directory, so it is switched to the
            // definitions folder before the live-scanning requests.
            Directory.SetCurrentDirectory(definitionsFolder);
            // The first scanned device is used for starting the poll, for the printout and for
            // stopping.
            var live = (ScanningDevResponse)model.UserInterfaceConnector.ProcessRequest(Constants.LiveScanningUIFunctionId, new ScanningDevRequest(Guid.NewGuid()));
            var polled = (LS_StartPollingResponse)model.UserInterfaceConnector.ProcessRequest(Constants.LiveScanningUIFunctionId,
                new LS_StartPollingRequest(Guid.NewGuid(), live.DevInfos.First()));
            Console.WriteLine("Polling " + live.DevInfos.First().Tag + ": Signal " + polled.PollingInfo.Signal + ", PV " + polled.PollingInfo.PV
                              + ", SV " + polled.PollingInfo.SV + ", TV " + polled.PollingInfo.TV + ", QV " + polled.PollingInfo.QV);
            model.UserInterfaceConnector.ProcessRequest(Constants.LiveScanningUIFunctionId, new LS_StopPollingRequest(Guid.NewGuid(), live.DevInfos.First()));

            // Passes an empty callback, so the state printed next is whatever the DTM reports
            // right after the call.
            model.CommunicationHandler.GoOffline((info, state) => { });
            Console.WriteLine("Online state: " + dtm.RuntimeInformation.DtmOnlineState);

            // Generates the first executable report into the report folder; the last two arguments
            // are passed as null.
            string report = model.Reporting.BeginGenerateReport(model.Reporting.ExecutableReports.First().ReportId, new Uri(reportFolder), null, null).GetResult();
            Console.WriteLine("Offline report: " + report);
        }
    }
}
