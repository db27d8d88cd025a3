using System.Globalization;

namespace Solreria.LordaRia.Dtm.Gui
{
    /// <summary>
    /// A language the screens can be shown in, listed by its native name.
    /// </summary>
    public class LanguageSelection
    {
        public LanguageSelection(CultureInfo culture)
        {
            Culture = culture;
        }

        public CultureInfo Culture { get; private set; }

        public string DisplayName
        {
            get { return Culture.NativeName; }
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
