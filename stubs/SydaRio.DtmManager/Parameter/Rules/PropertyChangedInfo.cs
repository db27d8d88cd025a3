// Stand-in for SydaRio.DtmManager.Parameter.Rules.PropertyChangedInfo of the outside DTM framework:
// what a parameter rule is told: the parameter whose property changed and which property.
using SydaRio.DtmManager.Parameter.Interfaces;

namespace SydaRio.DtmManager.Parameter.Rules
{
    public class PropertyChangedInfo
    {
        public PropertyChangedInfo(IParameter parameter, ushort propertyId)
        {
            Parameter = parameter;
            PropertyId = propertyId;
        }

        public IParameter Parameter { get; private set; }

        public ushort PropertyId { get; private set; }
    }
}
