// Stand-in for GaltaVia.FrameShellApplication.RegistrationService of the frame shell.
using GaltaVia.FrameInterface;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>The licence registration: no feature is licensed here.</summary>
    public class RegistrationService : IRegistrationService
    {
        public bool IsFeatureLicensed(string featureName)
        {
            return false;
        }
    }
}
