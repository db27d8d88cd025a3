// Stand-in for SydaRio.DtmManager.Gui.ViewModel view model base of the outside DTM framework: property change notification
// for the framework's view models.

using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SydaRio.DtmManager.Gui.ViewModel
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Stores the value and notifies when it differs from the old one.</summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
