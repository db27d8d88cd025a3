// Stand-in for GaltaVia.FrameShellApplication.ValveDataService of the frame shell.
using System.Collections.Generic;
using GaltaVia.FrameInterface;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>The valve data: which valve each positioner (by device id) is mounted on.</summary>
    public class ValveDataService : IValveDataService
    {
        private readonly Dictionary<string, string> _valveByPositioner = new Dictionary<string, string>();

        public void AssociateValve(string positionerId, string valveId)
        {
            _valveByPositioner[positionerId] = valveId;
        }

        public string GetValve(string positionerId)
        {
            string valveId;
            return _valveByPositioner.TryGetValue(positionerId, out valveId) ? valveId : null;
        }

        /// <summary>
        /// A valve associated with the positioner under its DTM id moves to the positioner's device id.
        /// </summary>
        public void UpdatePositionerValveAssocFromDTMIdToDeviceId(string dtmId, string deviceId)
        {
            string valveId;
            if (_valveByPositioner.TryGetValue(dtmId, out valveId))
            {
                _valveByPositioner.Remove(dtmId);
                _valveByPositioner[deviceId] = valveId;
            }
        }
    }
}
