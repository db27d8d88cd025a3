// Stand-in for GaltaVia.SequencerInterface.SequencerTaskDefinitions of the frame shell: the tasks a
// plug-in offers, with the DTM ProgID and device type they run on.
using System.Collections.Generic;

namespace GaltaVia.SequencerInterface
{
    public class SequencerTaskDefinitions
    {
        public SequencerTaskDefinitions(IList<SequencerTask> tasks, string progId, string deviceType)
        {
            Tasks = tasks;
            ProgId = progId;
            DeviceType = deviceType;
        }

        public IList<SequencerTask> Tasks { get; private set; }

        public string ProgId { get; private set; }

        public string DeviceType { get; private set; }
    }
}
