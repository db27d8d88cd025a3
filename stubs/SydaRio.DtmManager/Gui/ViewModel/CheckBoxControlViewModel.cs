// Stand-in for SydaRio.DtmManager.Gui.ViewModel.CheckBoxControlViewModel of the outside DTM framework: a check box bound to a
// boolean parameter.

namespace SydaRio.DtmManager.Gui.ViewModel
{
    public class CheckBoxControlViewModel : ControlViewModel
    {
        public CheckBoxControlViewModel(string id)
            : base(id)
        {
        }

        public bool IsChecked
        {
            get { return Value is bool && (bool)Value; }
            set { Value = value; }
        }

        protected override void OnValueChanged()
        {
            OnPropertyChanged("IsChecked");
        }
    }
}
