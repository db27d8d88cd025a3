// Stand-in for SydaRio.DtmManager.Globalization.ResXResourceTranslator of the outside DTM framework: translates tokens
// with the string table of a resx resource class, in the culture set on it; a token with no entry
// comes back as it is.

using System;
using System.Globalization;
using System.Resources;

namespace SydaRio.DtmManager.Globalization
{
    public class ResXResourceTranslator : IResourceTranslator
    {
        private readonly ResourceManager _resourceManager;
        private CultureInfo _currentCulture = CultureInfo.CurrentUICulture;

        public ResXResourceTranslator(string moduleName, Type resourceType)
        {
            ModuleName = moduleName;
            _resourceManager = new ResourceManager(resourceType);
        }

        public event EventHandler CurrentCultureChanged;

        public string ModuleName { get; private set; }

        public CultureInfo CurrentCulture
        {
            get { return _currentCulture; }
            set
            {
                if (Equals(_currentCulture, value))
                {
                    return;
                }

                _currentCulture = value;
                var handler = CurrentCultureChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        public string TranslateString(string token)
        {
            string text = null;
            try
            {
                text = _resourceManager.GetString(token, _currentCulture);
            }
            catch (MissingManifestResourceException)
            {
            }

            return text ?? token;
        }
    }
}
