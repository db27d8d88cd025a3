// Stand-in for GaltaVia.FrameInterface.IRegistrationService of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>Answers which licensed features the installation may use.</summary>
    public interface IRegistrationService
    {
        bool IsFeatureLicensed(string featureName);
    }
}
