// Stand-in for the resource provider of the outside DTM framework: keeps a DTM's resource
// translators by module name and translates text tokens with the default one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SydaRio.DtmManager.Globalization
{
    public class ResourceProvider : IResourceProvider
    {
        private readonly List<IResourceTranslator> _translators = new List<IResourceTranslator>();

        public void AddTranslator(IResourceTranslator translator)
        {
            _translators.Add(translator);
        }

        public IResourceTranslator GetTranslator(string resourceModule)
        {
            return _translators.FirstOrDefault(translator => translator.ModuleName == resourceModule);
        }

        public IResourceTranslator GetDefaultTranslator()
        {
            return _translators.FirstOrDefault();
        }

        public void SetCulture(CultureInfo culture)
        {
            foreach (IResourceTranslator translator in _translators)
            {
                translator.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// A constant text comes back as it is; a token is translated by the default translator, or
        /// comes back as it is when there is none.
        /// </summary>
        public string TranslateToken(TextToken token)
        {
            if (token == null)
            {
                return null;
            }

            IResourceTranslator translator = GetDefaultTranslator();
            if (token.IsConstant || translator == null)
            {
                return token.Text;
            }

            return translator.TranslateString(token.Text);
        }
    }
}
