// Stand-in for GaltaVia.FrameShellApplication.RegistrationService of the frame shell.
using System.Collections.Generic;
using GaltaVia.FrameInterface;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>The licence registration: no feature is licensed unless set so through SetFeatureLicensed.</summary>
    public class RegistrationService : IRegistrationService
    {
        private readonly HashSet<string> _licensed = new HashSet<string>();

        public bool IsFeatureLicensed(string featureName)
        {
            lock (_licensed)
            {
                return _licensed.Contains(featureName);
            }
        }

        public void SetFeatureLicensed(string featureName, bool licensed)
        {
            lock (_licensed)
            {
                if (licensed)
                {
                    _licensed.Add(featureName);
                }
                else
                {
                    _licensed.Remove(featureName);
                }
            }
        }
    }
}
