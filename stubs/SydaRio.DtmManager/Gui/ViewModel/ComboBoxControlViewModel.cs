// Stand-in for SydaRio.DtmManager.Gui.ViewModel.ComboBoxControlViewModel of the outside DTM framework: a combo box bound to an
// enumeration parameter; its entries come from the DTM and the selected entry is the value.

using System.Collections.ObjectModel;
using System.Linq;
using SydaRio.DtmManager.DtmUiMessages;

namespace SydaRio.DtmManager.Gui.ViewModel
{
    public class ComboBoxControlViewModel : ControlViewModel
    {
        private ComboBoxItemViewModel _selectedItem;

        public ComboBoxControlViewModel(string id)
            : base(id)
        {
            Items = new ObservableCollection<ComboBoxItemViewModel>();
        }

        public ObservableCollection<ComboBoxItemViewModel> Items { get; private set; }

        public ComboBoxItemViewModel SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                if (value != null)
                {
                    UpdateValue(value);
                }
            }
        }

        /// <summary>
        /// Selects the entry with the item's value (added when the list has none) and makes it the
        /// control's value.
        /// </summary>
        public void UpdateValue(ComboBoxItemViewModel item)
        {
            ComboBoxItemViewModel entry = Items.FirstOrDefault(candidate => candidate.Value == item.Value);
            if (entry == null)
            {
                entry = item;
                Items.Add(entry);
            }

            Value = entry.Value;
        }

        internal override void Update(ParameterValueInfo info)
        {
            if (info.Entries != null)
            {
                Items.Clear();
                foreach (ParameterEntryInfo entry in info.Entries)
                {
                    Items.Add(new ComboBoxItemViewModel { Caption = entry.Caption, Value = entry.Value });
                }
            }

            base.Update(info);
        }

        protected override void OnValueChanged()
        {
            foreach (ComboBoxItemViewModel item in Items)
            {
                item.IsSelected = Value is int && item.Value == (int)Value;
            }

            SetProperty(ref _selectedItem, Items.FirstOrDefault(item => item.IsSelected), "SelectedItem");
        }
    }
}
