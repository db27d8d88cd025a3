using SydaRio.DtmManager.Gui.ViewModel;

namespace Solreria.LordaRia.Dtm.Gui
{
    /// <summary>
    /// One entry of a settings combo box: the caption shown and the value stored as text. Views
    /// and view models follow the selection through IsSelected.
    /// </summary>
    public class ComboBoxSelection : ViewModelBase
    {
        private bool _isSelected;

        public ComboBoxSelection(string capture, string value)
        {
            Capture = capture;
            Value = value;
        }

        public string Capture { get; private set; }

        public string Value { get; set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }

        public override string ToString()
        {
            return Capture;
        }
    }
}
