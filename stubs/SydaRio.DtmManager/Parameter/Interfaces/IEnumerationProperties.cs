// Stand-in for SydaRio.DtmManager.Parameter.Interfaces.IEnumerationProperties of the outside DTM
// framework: an enumeration parameter's entries and its selected value.
using System.Collections.Generic;
using SydaRio.DtmManager.Parameter.Types;

namespace SydaRio.DtmManager.Parameter.Interfaces
{
    public interface IEnumerationProperties
    {
        int Value { get; set; }

        IList<EnumerationEntry> Entries { get; }
    }
}
