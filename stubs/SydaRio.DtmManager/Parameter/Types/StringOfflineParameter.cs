// Stand-in for SydaRio.DtmManager.Parameter.Types.StringOfflineParameter of the outside DTM
// framework: a text parameter of the offline dataset.
using SydaRio.DtmManager.Globalization;

namespace SydaRio.DtmManager.Parameter.Types
{
    public class StringOfflineParameter : ParameterWithBaseProperties
    {
        public StringOfflineParameter(string id, TextToken label, string defaultValue, TextToken unit, bool readOnly)
            : base(id, label, defaultValue, unit, readOnly)
        {
        }

        public string Value
        {
            get { return (string)ValueObject; }
        }

        public void SetValue(string value)
        {
            ValueObject = value;
        }
    }
}
