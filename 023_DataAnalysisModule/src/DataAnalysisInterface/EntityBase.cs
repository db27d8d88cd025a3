/*
 * Serves as an abstract base for entities that move their values to and from a DataRow and report
 * property changes. Subclasses supply Read and Write and call OnPropertyChanged after changing a
 * value, while subscribers attach through event accessors that update the handler list without
 * locking.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Threading;

namespace DataAnalysisInterface
{
    [System.Serializable()]
    public abstract class EntityBase : INotifyPropertyChanged
    {
        public abstract void Read(DataRow row);
        public abstract void Write(DataRow row);

        /// <summary>
        /// Holds the combined handler list; it is null while nobody is subscribed.
        /// </summary>
        private PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = this._propertyChanged;
                PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(handler2, value);
                    // Stores the new list only if the field still equals the snapshot; otherwise
                    // the loop retries with the value another thread stored, so concurrent
                    // subscriptions are not lost.
                    handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._propertyChanged, value2, handler2);
                }
                while (handler != handler2);
            }
            remove
            {
                PropertyChangedEventHandler handler = this._propertyChanged;
                PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    // Removing the last handler yields null, which returns the field to its empty
                    // state.
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._propertyChanged, value2, handler2);
                }
                while (handler != handler2);
            }
        }
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this._propertyChanged != null)
            {
                this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
