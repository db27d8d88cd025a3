// Stand-in for GaltaVia.FrameInterface.DeviceIdentifierValue of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>An identifier of a device as the device reports it and as its DTM knows it.</summary>
    public class DeviceIdentifierValue
    {
        public DeviceIdentifierValue(string deviceValue, string dtmValue)
        {
            DeviceValue = deviceValue;
            DTMValue = dtmValue;
        }

        public string DeviceValue { get; private set; }

        public string DTMValue { get; private set; }
    }
}
