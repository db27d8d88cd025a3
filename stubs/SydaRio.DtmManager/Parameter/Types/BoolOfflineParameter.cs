// Stand-in for the boolean parameter of the outside DTM framework's offline dataset.
using SydaRio.DtmManager.Globalization;

namespace SydaRio.DtmManager.Parameter.Types
{
    public class BoolOfflineParameter : ParameterWithBaseProperties
    {
        public BoolOfflineParameter(string id, TextToken label, bool defaultValue, TextToken unit, bool readOnly)
            : base(id, label, defaultValue, unit, readOnly)
        {
        }

        public bool Value
        {
            get { return (bool)ValueObject; }
        }
    }
}
