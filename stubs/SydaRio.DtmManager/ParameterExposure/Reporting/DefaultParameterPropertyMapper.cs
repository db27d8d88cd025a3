// Stand-in for SydaRio.DtmManager.ParameterExposure.Reporting.DefaultParameterPropertyMapper of the outside DTM framework: the
// usual report texts of a parameter: translated label and unit, an enumeration's value as the
// caption of its selected entry, other values formatted in the given culture.

using System;
using System.Globalization;
using System.Linq;
using SydaRio.DtmManager.Globalization;
using SydaRio.DtmManager.Parameter.Interfaces;
using SydaRio.DtmManager.Parameter.Interfaces.Base;

namespace SydaRio.DtmManager.ParameterExposure.Reporting
{
    public class DefaultParameterPropertyMapper : IParameterPropertyMapper
    {
        private readonly ResourceProvider _resourceProvider;
        private readonly CultureInfo _culture;

        public DefaultParameterPropertyMapper(ResourceProvider resourceProvider, CultureInfo culture)
        {
            _resourceProvider = resourceProvider;
            _culture = culture;
        }

        public string GetLabel(IParameter parameter)
        {
            var properties = parameter as IBaseProperties;
            return properties != null ? _resourceProvider.TranslateToken(properties.Label) : parameter.Id;
        }

        public string GetValue(IParameter parameter)
        {
            var enumeration = parameter as IEnumerationProperties;
            if (enumeration != null)
            {
                var entry = enumeration.Entries.FirstOrDefault(candidate => candidate.Value == enumeration.Value);
                return entry != null ? _resourceProvider.TranslateToken(entry.Caption) : enumeration.Value.ToString(_culture);
            }

            return Convert.ToString(parameter.ValueObject, _culture);
        }

        public string GetUnit(IParameter parameter)
        {
            var properties = parameter as IBaseProperties;
            return properties != null ? _resourceProvider.TranslateToken(properties.Unit) : string.Empty;
        }
    }
}
