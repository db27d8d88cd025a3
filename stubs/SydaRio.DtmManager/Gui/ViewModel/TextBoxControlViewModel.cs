// Stand-in for SydaRio.DtmManager.Gui.ViewModel.TextBoxControlViewModel of the outside DTM framework: a text box bound to a
// parameter; the text is the value in the invariant format.

using System;
using System.Globalization;

namespace SydaRio.DtmManager.Gui.ViewModel
{
    public class TextBoxControlViewModel : ControlViewModel
    {
        public TextBoxControlViewModel(string id, TextBoxType textBoxType)
            : base(id)
        {
            TextBoxType = textBoxType;
        }

        public TextBoxType TextBoxType { get; private set; }

        public string Text
        {
            get { return Convert.ToString(Value, CultureInfo.InvariantCulture); }
            set { Value = value; }
        }

        protected override void OnValueChanged()
        {
            OnPropertyChanged("Text");
        }
    }
}
