// Part of the stand-in for the GarvaVelCommServer service: the one HART modem the server drives, on
// a COM port, with the devices on its loop and the session that holds the port open.
using System.Collections.Generic;
using System.Linq;

namespace GarvaVelCommServer
{
    internal class HartModem
    {
        public HartModem(int comPort)
        {
            ComPort = comPort;
            Devices = new List<HartDevice>
            {
                new HartDevice { PollingAddress = 0, ManufacturerId = 38, DeviceType = 6, DeviceId = 0x0A1B2C, Tag = "PT-101", Descriptor = "FEED PRESSURE",
                                 UniversalRevision = 5, DeviceRevision = 3, SoftwareRevision = 2, HardwareRevision = 1,
                                 PvUnit = 12, LowerRange = 0, UpperRange = 400, SvUnit = 32, Sv = 21.5f, TvUnit = 12, Tv = 101.3f, QvUnit = 32, Qv = 35.0f },
                new HartDevice { PollingAddress = 1, ManufacturerId = 101, DeviceType = 170, DeviceId = 0x00305E, Tag = "FV-201", Descriptor = "FEED VALVE",
                                 UniversalRevision = 7, DeviceRevision = 2, SoftwareRevision = 5, HardwareRevision = 3,
                                 PvUnit = 57, LowerRange = 0, UpperRange = 100, SvUnit = 57, Sv = 50f, TvUnit = 6, Tv = 35.2f, QvUnit = 32, Qv = 24.0f },
                new HartDevice { PollingAddress = 2, ManufacturerId = 17, DeviceType = 74, DeviceId = 0x112233, Tag = "TT-301", Descriptor = "REACTOR TEMP",
                                 UniversalRevision = 6, DeviceRevision = 1, SoftwareRevision = 4, HardwareRevision = 2,
                                 PvUnit = 32, LowerRange = 0, UpperRange = 150, SvUnit = 32, Sv = 23.1f, TvUnit = 250, Tv = 0, QvUnit = 250, Qv = 0 }
            };
        }

        public int ComPort { get; private set; }

        public List<HartDevice> Devices { get; private set; }

        /// <summary>The session guid of whoever holds the port open, or null when it is free.</summary>
        public string SessionGuid { get; set; }

        /// <summary>Who holds the port open.</summary>
        public string SessionUser { get; set; }

        /// <summary>Whether the port is open for the session with the guid.</summary>
        public bool IsOpenFor(string guid)
        {
            return SessionGuid != null && SessionGuid == guid;
        }

        /// <summary>The device that answers at the polling address.</summary>
        public HartDevice Find(int pollingAddress)
        {
            return Devices.FirstOrDefault(device => device.PollingAddress == pollingAddress);
        }

        /// <summary>The device with the long address "a,b,c,d,e".</summary>
        public HartDevice Find(string longAddress)
        {
            return Devices.FirstOrDefault(device => device.LongAddressText == longAddress.Replace(" ", ""));
        }
    }
}
