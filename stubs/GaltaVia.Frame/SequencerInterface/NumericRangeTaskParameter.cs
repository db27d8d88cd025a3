// Stand-in for GaltaVia.SequencerInterface.NumericRangeTaskParameter of the frame shell: a numeric
// parameter checked against its input pattern and its minimum and maximum before other validators.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace GaltaVia.SequencerInterface
{
    public class NumericRangeTaskParameter : SequencerTaskParameter
    {
        private readonly decimal _minimum;
        private readonly decimal _maximum;
        private readonly string _pattern;

        public NumericRangeTaskParameter(SequencerTask task, decimal minimum, decimal maximum, string unit)
            : this(task, minimum, maximum, unit, null, "decimal")
        {
        }

        public NumericRangeTaskParameter(SequencerTask task, decimal minimum, decimal maximum, string unit, string pattern, string typeName)
            : base(task)
        {
            _minimum = minimum;
            _maximum = maximum;
            _pattern = pattern;
        }

        protected override void OnValidateValue(ValidateValueEventArgs e)
        {
            if (!Task.Initializing && !string.IsNullOrEmpty(e.Value))
            {
                decimal number;
                if ((_pattern != null && !Regex.IsMatch(e.Value, _pattern))
                    || !decimal.TryParse(e.Value, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
                {
                    e.Error = string.Format("{0} must be a number.", DisplayName);
                    return;
                }
                if (number < _minimum || number > _maximum)
                {
                    e.Error = string.Format("{0} must be between {1} and {2}.", DisplayName, _minimum, _maximum);
                    return;
                }
            }
            base.OnValidateValue(e);
        }
    }
}
