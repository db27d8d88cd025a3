// Stand-in for the enumeration parameter of the outside DTM framework's offline dataset; its value is
// the value of the selected entry.
using System.Collections.Generic;
using SydaRio.DtmManager.Globalization;
using SydaRio.DtmManager.Parameter.Interfaces;

namespace SydaRio.DtmManager.Parameter.Types
{
    public class EnumOfflineParameter : ParameterWithBaseProperties, IEnumerationProperties
    {
        public EnumOfflineParameter(string id, TextToken label, IList<EnumerationEntry> entries, EnumerationEntry defaultEntry, TextToken unit, bool readOnly)
            : base(id, label, defaultEntry.Value, unit, readOnly)
        {
            Entries = entries;
        }

        public IList<EnumerationEntry> Entries { get; private set; }

        public int Value
        {
            get { return (int)ValueObject; }
            set { ValueObject = value; }
        }
    }
}
