using System.ComponentModel;

namespace Solreria.LordaRia.Dtm.Gui
{
    /// <summary>
    /// One entry of a settings combo box: the caption shown and the value stored as text. Views
    /// and view models follow the selection through IsSelected.
    /// </summary>
    public class ComboBoxSelection : INotifyPropertyChanged
    {
        private bool _isSelected;

        public ComboBoxSelection(string capture, string value)
        {
            Capture = capture;
            Value = value;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Capture { get; private set; }

        public string Value { get; set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    var handler = PropertyChanged;
                    if (handler != null)
                    {
                        handler(this, new PropertyChangedEventArgs("IsSelected"));
                    }
                }
            }
        }

        public override string ToString()
        {
            return Capture;
        }
    }
}
