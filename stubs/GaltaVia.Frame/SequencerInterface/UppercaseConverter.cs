// Stand-in for GaltaVia.SequencerInterface.UppercaseConverter of the frame shell: converts entered
// text to upper case.
using System;
using System.ComponentModel;
using System.Globalization;

namespace GaltaVia.SequencerInterface
{
    public class UppercaseConverter : StringConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            return text != null ? text.ToUpper(culture ?? CultureInfo.CurrentCulture) : base.ConvertFrom(context, culture, value);
        }
    }
}
