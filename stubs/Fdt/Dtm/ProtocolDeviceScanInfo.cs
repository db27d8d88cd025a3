// Stand-in for Fdt.Dtm.ProtocolDeviceScanInfo of the FDT 2 standard: what a bus scan found about
// one device. A protocol supplies the values through the Get and Transform methods; this base
// publishes them under protocol-independent names.
using System;
using System.Runtime.Serialization;
using Fdt.Dtm.Network;

namespace Fdt.Dtm
{
    /// <summary>
    /// Each property read calls its matching abstract method again, so nothing is cached and a
    /// subclass's work runs on every read; SoftwareVersion and HardwareVersion come from
    /// TransformSoftwareRevision and TransformHardwareRevision.
    /// </summary>
    [DataContract]
    public abstract class ProtocolDeviceScanInfo
    {
        public Guid ProtocolId
        {
            get { return GetProtocolId(); }
        }

        public PhysicalLayer PhysicalLayer
        {
            get { return GetPhysicalLayer(); }
        }

        public DeviceAddress DeviceAddress
        {
            get { return GetAddress(); }
        }

        public DeviceScanValue ManufacturerId
        {
            get { return TransformManufacturerId(); }
        }

        public DeviceScanValue DeviceTypeId
        {
            get { return TransformDeviceTypeId(); }
        }

        public DeviceScanValue SoftwareVersion
        {
            get { return TransformSoftwareRevision(); }
        }

        public DeviceScanValue HardwareVersion
        {
            get { return TransformHardwareRevision(); }
        }

        public DeviceScanValue SerialNumber
        {
            get { return TransformSerialNumber(); }
        }

        public DeviceScanValue Tag
        {
            get { return TransformTag(); }
        }

        public DeviceScanValue IdentificationProfile
        {
            get { return TransformProtocolIdentificationProfile(); }
        }

        public FdtList<DeviceScanValue> ProtocolSpecificValues
        {
            get { return TransformProtocolSpecificProperties(); }
        }

        protected abstract Guid GetProtocolId();

        protected abstract PhysicalLayer GetPhysicalLayer();

        protected abstract DeviceAddress GetAddress();

        protected abstract DeviceScanValue TransformManufacturerId();

        protected abstract DeviceScanValue TransformDeviceTypeId();

        protected abstract DeviceScanValue TransformSoftwareRevision();

        protected abstract DeviceScanValue TransformHardwareRevision();

        protected abstract DeviceScanValue TransformSerialNumber();

        protected abstract DeviceScanValue TransformTag();

        protected abstract DeviceScanValue TransformProtocolIdentificationProfile();

        protected abstract FdtList<DeviceScanValue> TransformProtocolSpecificProperties();
    }
}
