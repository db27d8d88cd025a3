// Stand-in for SydaRio.DtmManager.Parameter.Types.ParameterWithBaseProperties of the outside DTM
// framework: the base of the offline parameters: id, display properties, value and default value.
using SydaRio.DtmManager.Globalization;
using SydaRio.DtmManager.Parameter.Interfaces;
using SydaRio.DtmManager.Parameter.Interfaces.Base;

namespace SydaRio.DtmManager.Parameter.Types
{
    public abstract class ParameterWithBaseProperties : IParameter, IBaseProperties
    {
        protected ParameterWithBaseProperties(string id, TextToken label, object defaultValue, TextToken unit, bool readOnly)
        {
            Id = id;
            Label = label;
            DefaultValue = defaultValue;
            Unit = unit;
            ReadOnly = readOnly;
            Visible = true;
        }

        public string Id { get; private set; }

        public TextToken Label { get; set; }

        public TextToken Unit { get; set; }

        public bool Visible { get; set; }

        public bool ReadOnly { get; set; }

        public object DefaultValue { get; private set; }

        public object ValueObject { get; set; }

        public void ApplyDefaultValue()
        {
            ValueObject = DefaultValue;
        }

        public IParameter Clone()
        {
            return (IParameter)MemberwiseClone();
        }
    }
}
