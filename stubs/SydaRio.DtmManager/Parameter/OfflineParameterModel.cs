// Stand-in for SydaRio.DtmManager.Parameter.OfflineParameterModel of the outside DTM framework: the
// offline dataset of a DTM: parameters added by kind, with default values applied on request.
using System.Collections.Generic;
using SydaRio.DtmManager.Globalization;
using SydaRio.DtmManager.Parameter.Interfaces;
using SydaRio.DtmManager.Parameter.Types;

namespace SydaRio.DtmManager.Parameter
{
    public class OfflineParameterModel : ParameterModelCore
    {
        protected IParameter AddEnumParameter(string id, TextToken label, IList<EnumerationEntry> entries, EnumerationEntry defaultEntry, TextToken unit, bool readOnly = false)
        {
            return AddParameter(new EnumOfflineParameter(id, label, entries, defaultEntry, unit, readOnly));
        }

        protected IParameter AddBoolParameter(string id, TextToken label, bool defaultValue, TextToken unit, bool readOnly = false)
        {
            return AddParameter(new BoolOfflineParameter(id, label, defaultValue, unit, readOnly));
        }

        protected IParameter AddStringParameter(string id, TextToken label, string defaultValue, TextToken unit, bool readOnly = false)
        {
            return AddParameter(new StringOfflineParameter(id, label, defaultValue, unit, readOnly));
        }

        protected IParameter AddIntParameter(string id, TextToken label, int defaultValue, TextToken unit, bool readOnly = false)
        {
            return AddParameter(new IntOfflineParameter(id, label, defaultValue, unit, readOnly));
        }

        public void ApplyDefaultValues()
        {
            foreach (IParameter parameter in Parameters)
            {
                var withDefault = parameter as ParameterWithBaseProperties;
                if (withDefault != null)
                {
                    withDefault.ApplyDefaultValue();
                }
            }
        }
    }
}
