// Stand-in for SydaRio.DtmManager.Parameter.Types.EnumerationEntry of the outside DTM framework: one
// entry of an enumeration parameter, its value and caption.
using SydaRio.DtmManager.Globalization;

namespace SydaRio.DtmManager.Parameter.Types
{
    public class EnumerationEntry
    {
        public EnumerationEntry(int value, TextToken caption)
        {
            Value = value;
            Caption = caption;
        }

        public int Value { get; private set; }

        public TextToken Caption { get; private set; }
    }
}
