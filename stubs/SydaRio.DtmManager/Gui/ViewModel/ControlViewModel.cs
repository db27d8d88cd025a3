// Stand-in for SydaRio.DtmManager.Gui.ViewModel control view model base of the outside DTM framework: one control of a page, bound
// to the DTM parameter with the same id: its value as the DTM holds it or as the user changed it,
// and the label and unit the DTM gives.

using SydaRio.DtmManager.DtmUiMessages;

namespace SydaRio.DtmManager.Gui.ViewModel
{
    public abstract class ControlViewModel : ViewModelBase
    {
        private object _value;
        private string _label;
        private string _unit;
        private bool _isEnabled = true;
        private bool _isModified;

        protected ControlViewModel(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }

        public string Label
        {
            get { return _label; }
            private set { SetProperty(ref _label, value); }
        }

        public string Unit
        {
            get { return _unit; }
            private set { SetProperty(ref _unit, value); }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetProperty(ref _isEnabled, value); }
        }

        /// <summary>Set when the user changed the value since it came from the DTM.</summary>
        public bool IsModified
        {
            get { return _isModified; }
            private set { SetProperty(ref _isModified, value); }
        }

        public object Value
        {
            get { return _value; }
            set
            {
                if (SetProperty(ref _value, value))
                {
                    IsModified = true;
                    OnValueChanged();
                }
            }
        }

        internal virtual void Update(ParameterValueInfo info)
        {
            Label = info.Label;
            Unit = info.Unit;
            IsEnabled = !info.ReadOnly;
            if (SetProperty(ref _value, info.Value, "Value"))
            {
                OnValueChanged();
            }

            IsModified = false;
        }

        protected virtual void OnValueChanged()
        {
        }
    }
}
