// Stand-in for SydaRio.DtmManager.Gui.ViewModel.ComboBoxItemViewModel of the outside DTM framework: one entry of a combo box
// control.

namespace SydaRio.DtmManager.Gui.ViewModel
{
    public class ComboBoxItemViewModel : ViewModelBase
    {
        private string _caption;
        private int _value;
        private bool _isSelected;

        public string Caption
        {
            get { return _caption; }
            set { SetProperty(ref _caption, value); }
        }

        public int Value
        {
            get { return _value; }
            set { SetProperty(ref _value, value); }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }
    }
}
