// Stand-in for GaltaVia.FrameShellApplication.VLMDataService of the frame shell.
using System;
using System.Collections.Generic;
using GaltaVia.FrameData;
using GaltaVia.FrameData.Domain;
using GaltaVia.FrameData.Domain.Test;
using GaltaVia.FrameData.Domain.ZENVOTRO;
using GaltaVia.FrameUtil;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>The device data store, kept in memory; the station is named by the app setting
    /// "StationGuid".</summary>
    public class VLMDataService : IVLMDataService
    {
        public readonly List<DeviceInfo> DeviceInfos = new List<DeviceInfo>();
        public readonly List<Configuration> Configurations = new List<Configuration>();
        public readonly List<Operation> Operations = new List<Operation>();
        public readonly List<TravelCalibration> TravelCalibrations = new List<TravelCalibration>();
        public readonly List<TestOvdData> OvdData = new List<TestOvdData>();

        public Station GetStation()
        {
            return new Station { station_guid = OptionManager.GetInstance().GetAppSettings("StationGuid"), name = Environment.MachineName };
        }

        public void InsertDeviceInfo(DeviceInfo deviceInfo)
        {
            lock (DeviceInfos) { DeviceInfos.Add(deviceInfo); }
        }

        public void InsertConfiguration(Configuration configuration)
        {
            lock (Configurations) { Configurations.Add(configuration); }
        }

        public void InsertOperation(Operation operation)
        {
            lock (Operations) { Operations.Add(operation); }
        }

        public void InsertTravelCalibration(TravelCalibration travelCalibration)
        {
            lock (TravelCalibrations) { TravelCalibrations.Add(travelCalibration); }
        }

        /// <summary>
        /// A result of the same device and time stamp is replaced, any other is added.
        /// </summary>
        public void InsertAndUpdateOvdData(TestOvdData ovdData)
        {
            lock (OvdData)
            {
                OvdData.RemoveAll(o => o.DeviceID == ovdData.DeviceID && o.OvdTimestamp == ovdData.OvdTimestamp);
                OvdData.Add(ovdData);
            }
        }
    }
}
