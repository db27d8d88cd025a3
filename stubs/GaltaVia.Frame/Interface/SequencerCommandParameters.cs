// Stand-in for GaltaVia.FrameInterface.SequencerCommandParameters of the frame shell.
using System.Collections.Generic;
namespace GaltaVia.FrameInterface
{
    /// <summary>The named parameters of a sequencer command.</summary>
    public class SequencerCommandParameters
    {
        private readonly Dictionary<string, string> _properties = new Dictionary<string, string>();

        public void SetProperty(string name, string value)
        {
            _properties[name] = value;
        }

        public string GetProperty(string name)
        {
            string value;
            return _properties.TryGetValue(name, out value) ? value : null;
        }
    }
}
