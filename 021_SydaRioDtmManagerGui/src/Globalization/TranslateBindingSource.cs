using System;
using System.Windows;
using SydaRio.DtmManager.Globalization;
using System.Globalization;

namespace SydaRio.DtmManager.Gui.Globalization {
    /// <summary>Text translating data source.</summary>
    public class TranslateBindingSource: System.ComponentModel.INotifyPropertyChanged {
        /// <summary>Creates a new instance of the <see cref="TranslateBindingSource"/> object.</summary>
        /// <param name="targetObject">The dependency object bound to this instance.</param>
        /// <param name="token">The token to be used to look up the translation.</param>
        /// <param name="resourceModule">
        /// An optional resource module name. Specify <see langword="null"/> if you want to use the default module.
        /// </param>
        /// <param name="rootResourceProvider">
        /// The provider used to provide the resource translator.
        /// </param>
        /// <remarks>This will translate the token, but also subscribe the rootResourceProvider.DataContextChanged
        /// event to retrigger translations on this token. DataContext changed event is the preferred solution for 
        /// notifying resource provider changes as other mechanisms, such as the property changed event or dependency value
        /// changed events are difficult to work with in a binding data source.
        /// </remarks>
        public TranslateBindingSource(DependencyObject targetObject, string token, string resourceModule, FrameworkElement rootResourceProvider) {
            if (token == null) throw new ArgumentNullException("token");
            _targetObject = targetObject;
            _token = token;
            _resourceModule = resourceModule;
            _rootResourceProvider = rootResourceProvider;
            // Without a target object, nothing is translated or subscribed, and the bracketed
            // token remains.
            if (_targetObject != null) {
                Translate();
                if (_rootResourceProvider != null) _rootResourceProvider.DataContextChanged += HandleDataContextChanged;
                var targetElement = _targetObject as FrameworkElement;
                if (targetElement != null) {
                    targetElement.Loaded += HandleTargetLoaded;
                    targetElement.Unloaded += HandleTargetUnloaded;
                }
            }
            // This fallback runs only here, so a token "Save" with no translation shows "(Save)".
            // Later translations replace it with whatever the translator returns.
            if (TranslatedObject == null) TranslatedObject = String.Format(CultureInfo.InvariantCulture, "({0})", _token);
        }

        void Translate() {
            // Detach from the previous translator first, because every data context or culture
            // change runs this again. Without it, handlers would pile up and one culture change
            // would translate several times.
            if (_currentTranslator != null) {
                _currentTranslator.CurrentCultureChanged -= HandleTranslatorCultureChanged;
                _currentTranslator = null;
            }
            // With no provider, the old translator stays detached and the last text is kept.
            if (_rootResourceProvider == null) return;
            // The data context wins over the element itself. The element is used only when its
            // data context is not a provider.
            var resourceProvider = _rootResourceProvider.DataContext as IResourceProvider;
            if (resourceProvider == null) resourceProvider = _rootResourceProvider as IResourceProvider;
            if (resourceProvider != null) {
                IResourceTranslator resourceTranslator;
                if (_resourceModule != null) {
                    resourceTranslator = resourceProvider.GetTranslator(_resourceModule);
                }
                else {
                    resourceTranslator = resourceProvider.GetDefaultTranslator();
                }
                TranslatedObject = resourceTranslator.TranslateString(_token);
                _currentTranslator = resourceTranslator;
                _currentTranslator.CurrentCultureChanged += HandleTranslatorCultureChanged;
            }
        }

        void HandleTranslatorCultureChanged(object sender, EventArgs e) {
            Translate();
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>Notifies the subscribers of a property change.</summary>
        public void OnPropertyChanged(string propertyName) {
            // Copying to a local keeps a handler removed between the check and the call from
            // causing a null call.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Gets the translated value.</summary>
        public object TranslatedObject {
            get { return this._translatedObject; }
            private set {
                // This compares object references, so an equal string in a new instance still
                // raises the notification.
                if (_translatedObject != value) {
                    _translatedObject = value;
                    OnPropertyChanged("TranslatedObject");
                }
            }
        }

        #region - Private members -----------------------------------------

        void HandleDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
            Translate();
        }

        void HandleTargetLoaded(object sender, RoutedEventArgs e) {
            if (_rootResourceProvider != null) {
                _rootResourceProvider.DataContextChanged -= HandleDataContextChanged;
                _rootResourceProvider.DataContextChanged += HandleDataContextChanged;
            }
            Translate();
        }

        void HandleTargetUnloaded(object sender, RoutedEventArgs e) {
            if (_rootResourceProvider != null) _rootResourceProvider.DataContextChanged -= HandleDataContextChanged;
            if (_currentTranslator != null) {
                _currentTranslator.CurrentCultureChanged -= HandleTranslatorCultureChanged;
                _currentTranslator = null;
            }
        }

        private readonly DependencyObject _targetObject;
        private readonly string _token;
        private readonly string _resourceModule;
        private readonly FrameworkElement _rootResourceProvider;
        private object _translatedObject;
        private IResourceTranslator _currentTranslator;
        
        #endregion
    }
}
