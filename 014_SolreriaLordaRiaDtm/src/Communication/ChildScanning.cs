/*
 * Scans for HART devices below a channel by asking a communication server to poll an address
 * range. The server is reached through the device model's connection store, and each returned
 * device is converted into FDT scan info. The server URI and the address range come from the
 * offline dataset, with defaults when they are absent. Progress is reported at 0, once per device,
 * and at 100. Cancellation is checked before the connection, before the request, inside the loop
 * and at the end. Errors end the operation with an exception unless cancellation was requested, in
 * which case the operation is reported as cancelled.
 */
using System;
using Fdt;
using Fdt.Communication;
using Fdt.Communication.Hart;
using Fdt.Dtm;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Contract.Communication;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Hart;
using Fdt.Dtm.Network;
using Fdt.Dtm.Network.Hart;
using SydaRio.DtmManager.Communication;
using Fdt.Hart;
using Communication.Models;
using Solreria.LordaRia.Dtm.Shared;


namespace Solreria.LordaRia.Dtm.Communication
{
    internal class ChildScanning : ChildScanningBase
    {
        private readonly DeviceModel _deviceModel;

        public ChildScanning(DeviceModel deviceModel)
            : base(deviceModel.DtmComponent.DtmOperation, DtmOperationExecutionType.Sync)
        {
            _deviceModel = deviceModel;
        }

        protected override void Scan(ManualDtmOperation<FdtList<DeviceScanInfo>> operation,
                                     DtmOperationCancellationToken cancellationToken, string channelId, ScanRequest request,
                                     ProgressCallback<FdtList<DeviceScanInfo>> progressCallBack)
        {
            try
            {
                // The value read here is overwritten by the second read below, so only that second
                // value is used.
                string serverUri = ((OfflineDataset)_deviceModel.OfflineDataset).GetServerUri();

                var offlineUiMessageHandler = new Solreria.LordaRia.Dtm.ParameterExposure.OfflineUiMessageHandler(_deviceModel);
                offlineUiMessageHandler.HandlGetNetworkSettingsInfoRequest
                    (new Shared.DtmUiMessages.GetNetworkSettingsInfoRequest(System.Guid.NewGuid()));
                // Re-read after the network settings request is handled. If it is still null or
                // empty, the localhost default applies.
                serverUri = ((OfflineDataset)_deviceModel.OfflineDataset).GetServerUri();

                if (string.IsNullOrEmpty(serverUri))
                {
                    serverUri = "http://localhost:5000/api";
                }

                // IsMux counts as 0 when the dataset has no communication model.
                int mux = ((OfflineDataset)_deviceModel.OfflineDataset).GetGarvaVelCommModel()?.IsMux ?? 0;
                // Channel ids have the form "<protocol> Channel_<n>" (see
                // CommunicationHandler.GetChannelConfigurations), so element 1 is the channel
                // number. An id without '_' makes index 1 throw, and the catch reports that as an
                // exception.
                var splitChannelId = channelId.Split('_');

                // Without multiplexing, only channel 0 is scanned. Any other channel ends as
                // cancelled with no devices.
                if (mux == 0 && splitChannelId[1] != "0")
                {
                    operation.SetCancelled("Scan canceled by user.");
                    return;
                }

                var progressPercent = 0;
                progressCallBack(new ProgressInfo<FdtList<DeviceScanInfo>>(progressPercent), operation.AsyncState);

                if (cancellationToken.IsCancellationRequested)
                {
                    operation.SetCancelled("Scan canceled by user.");
                    return;
                }

                var deviceScanInfoList = new FdtList<DeviceScanInfo>();

                // The connection is looked up by server URI and COM port. COM port 0 is used when
                // no communication model exists.
                global::LordaRia.CommunicationDriver.MnCommServicesClient client =
                                                        _deviceModel.DeviceServerConnections.GetConnection(serverUri,
                                                        ((OfflineDataset)_deviceModel.OfflineDataset).GetGarvaVelCommModel()?.ComPort ?? 0);

                if (cancellationToken.IsCancellationRequested)
                {
                    operation.SetCancelled("Scan canceled by user.");
                    return;
                }

                // The default range is addresses 0 to 5 on COM port 0. This default lives only in
                // this method and is not written back to the dataset.
                GarvaVelCommModel requestBody = ((OfflineDataset)_deviceModel.OfflineDataset).GetGarvaVelCommModel();
                if (requestBody == null)
                {
                    requestBody = new GarvaVelCommModel
                                  {
                                      StartAddress = 0,
                                      EndAddress = 5,
                                      ComPort = 0
                                  };
                }
                // Used only as the progress divisor. With the default range 0..5 it is 6, and
                // Math.Abs keeps it positive if start and end are given in reverse order.
                var scanCount = Math.Abs(requestBody.EndAddress - requestBody.StartAddress) + 1;
                CommonMessage result = client.Scan(requestBody);

                // A null result, or a null or empty device list, skips the loop, so the scan
                // completes with an empty list.
                if (result != null && result.Body.DeviceList != null && result.Body.DeviceList.Count > 0)
                {
                    int i = 0;
                    foreach (DeviceInfo dev in result.Body.DeviceList)
                    {
                        // Each device is addressed by its polling (short) address, its tag fills
                        // both tag arguments, and the long address keeps its default value.
                        HartLongAddress longAddress = new HartLongAddress();
                        var deviceAddress = new HartDeviceAddress(dev.PollingAddress, dev.Tag, dev.Tag, HartDeviceAddress.AddressingModeSelection.ShortAddress, longAddress);
                        // For manufacturer 101, device type codes 238 and 170 are rewritten to
                        // 26094 and 26026 before the scan info is built. All other codes pass
                        // through unchanged.
                        if (dev.ManufacturerID == 101)
                        {
                            if (dev.DeviceType == 238 )
                            {
                                dev.DeviceType = 26094;
                            }
                            if (dev.DeviceType == 170)
                            {
                                dev.DeviceType = 26026;
                            }
                        }
                        // HWVersion and SWVersion must be integer strings, because int.Parse
                        // throws otherwise and the catch then ends the whole scan. SWVersion fills
                        // the hardware revision, the physical signaling code and the device
                        // revision alike.
                        var scanInfo =
                            new DeviceScanInfo<HartDeviceScanInfo>(new HartDeviceScanInfo
                            {
                                BusProtocolId = HartBasicInfo.ProtocolId,
                                Address =
                                    deviceAddress,
                                HartMajorRevisionNumber =
                                    int.Parse(dev.HWVersion),
                                ManufacturerIdentificationCode =
                                    dev.ManufacturerID,
                                DeviceTypeCode = dev.DeviceType,
                                SoftwareRevision =
                                    dev.FWVersion,
                                HardwareRevisionLevel =
                                    int.Parse(dev.SWVersion),
                                PhysicalSignalingCode =
                                    int.Parse(dev.SWVersion),
                                DeviceID = dev.DeviceID,
                                DeviceRevisionLevel =
                                    int.Parse(dev.SWVersion),
                                DeviceFlags = 0,
                                ScannedPhysicalLayer = null,
                                DeviceProfile = 0
                            });


                        deviceScanInfoList.Add(scanInfo);

                        // Checked after the device is added. Breaking here leaves a partial list,
                        // which the check after the loop discards by cancelling the operation.
                        if (cancellationToken.IsCancellationRequested)
                        {
                            break;
                        }


                        // Integer percentage of devices handled against the size of the requested
                        // range. With scanCount 6, i = 3 gives 300 / 6 = 50. Because i starts at
                        // 0, the first device reports 0.
                        progressPercent = 100 * i / scanCount;
                        progressCallBack(new ProgressInfo<FdtList<DeviceScanInfo>>(progressPercent), operation.AsyncState);
                        i++;
                    }
                }

                if (cancellationToken.IsCancellationRequested)
                {
                    operation.SetCancelled("Scan canceled by user.");
                    return;
                }


                // 100 is sent even when fewer devices answered than the range holds.
                progressPercent = 100;
                progressCallBack(new ProgressInfo<FdtList<DeviceScanInfo>>(progressPercent), operation.AsyncState);

                operation.SetResult(deviceScanInfoList);
            }
            catch (Exception ex)
            {
                // An exception raised while cancellation is pending is reported as a cancellation,
                // not as a failure.
                if (cancellationToken.IsCancellationRequested)
                {
                    operation.SetCancelled("Scan canceled by user.");
                }
                else
                {
                    operation.SetException(ex);
                }
            }
        }
    }
}
