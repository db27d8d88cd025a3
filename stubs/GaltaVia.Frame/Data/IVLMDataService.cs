// Stand-in for GaltaVia.FrameData.IVLMDataService of the frame shell.
using GaltaVia.FrameData.Domain;
using GaltaVia.FrameData.Domain.Test;
using GaltaVia.FrameData.Domain.ZENVOTRO;
namespace GaltaVia.FrameData
{
    /// <summary>The device data store of the program: device identities and the data sets read from
    /// the DTMs.</summary>
    public interface IVLMDataService
    {
        Station GetStation();

        void InsertDeviceInfo(DeviceInfo deviceInfo);

        void InsertConfiguration(Configuration configuration);

        void InsertOperation(Operation operation);

        void InsertTravelCalibration(TravelCalibration travelCalibration);

        void InsertAndUpdateOvdData(TestOvdData ovdData);
    }
}
