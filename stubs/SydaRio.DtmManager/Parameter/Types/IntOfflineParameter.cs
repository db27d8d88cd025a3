// Stand-in for the integer parameter of the outside DTM framework's offline dataset.
using SydaRio.DtmManager.Globalization;

namespace SydaRio.DtmManager.Parameter.Types
{
    public class IntOfflineParameter : ParameterWithBaseProperties
    {
        public IntOfflineParameter(string id, TextToken label, int defaultValue, TextToken unit, bool readOnly)
            : base(id, label, defaultValue, unit, readOnly)
        {
        }

        public int Value
        {
            get { return (int)ValueObject; }
        }
    }
}
