// Stand-in for Fdt.Dtm.ProtocolDeviceIdentInfo of the FDT 2 standard: the protocol-specific
// identification of a device type. A protocol supplies the values through the Transform methods;
// this base publishes them under protocol-independent names.
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Fdt.Dtm
{
    [DataContract]
    public abstract class ProtocolDeviceIdentInfo
    {
        public Guid ProtocolId
        {
            get { return GetProtocolId(); }
        }

        public DeviceIdentValue<String> ManufacturerId
        {
            get { return TransformManufacturerId(); }
        }

        public DeviceIdentValue<String> DeviceTypeId
        {
            get { return TransformDeviceTypeId(); }
        }

        public DeviceIdentValue<String> SoftwareVersion
        {
            get { return TransformSoftwareRevision(); }
        }

        public DeviceIdentValue<String> HardwareVersion
        {
            get { return TransformHardwareRevision(); }
        }

        public DeviceIdentValue<String> IdentificationProfile
        {
            get { return TransformProtocolIdentificationProfile(); }
        }

        public FdtList<DeviceIdentValue<String>> ProtocolSpecificValues
        {
            get { return TransformProtocolSpecificProperties(); }
        }

        protected abstract Guid GetProtocolId();

        protected abstract DeviceIdentValue<String> TransformManufacturerId();

        protected abstract DeviceIdentValue<String> TransformDeviceTypeId();

        protected abstract DeviceIdentValue<String> TransformSoftwareRevision();

        protected abstract DeviceIdentValue<String> TransformHardwareRevision();

        protected abstract DeviceIdentValue<String> TransformProtocolIdentificationProfile();

        protected abstract FdtList<DeviceIdentValue<String>> TransformProtocolSpecificProperties();

        /// <summary>
        /// Publishes a protocol value under the given name; a missing value gives a named entry
        /// without a value.
        /// </summary>
        protected static DeviceIdentValue<String> TransformSingleValue<TValue>(String name, DeviceIdentValue<TValue> value)
        {
            if (value == null || value.Value == null)
            {
                return new DeviceIdentValue<String>(name, null);
            }

            return new DeviceIdentValue<String>(name, Convert.ToString(value.Value, CultureInfo.InvariantCulture));
        }
    }
}
