// Stand-in for the communication channel configuration of the DTM Common Component (namespace
// Fdt.Communication): one communication channel a DTM offers, with the protocols it supports
// from the start.
using System.Collections.Generic;

namespace Fdt.Communication
{
    public class CommunicationChannelConfiguration
    {
        public CommunicationChannelConfiguration(string id, string name, IEnumerable<BusCategory> initiallySupportedProtocols)
        {
            Id = id;
            Name = name;
            InitiallySupportedProtocols = new List<BusCategory>(initiallySupportedProtocols);
        }

        public string Id { get; private set; }

        public string Name { get; private set; }

        public IList<BusCategory> InitiallySupportedProtocols { get; private set; }
    }
}
