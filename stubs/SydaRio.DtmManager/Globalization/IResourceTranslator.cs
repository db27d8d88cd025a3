// Stand-in for SydaRio.DtmManager.Globalization.IResourceTranslator of the outside DTM framework:
// translates text tokens into the current culture and tells when that culture changes.
using System;
using System.Globalization;

namespace SydaRio.DtmManager.Globalization
{
    public interface IResourceTranslator
    {
        string ModuleName { get; }

        CultureInfo CurrentCulture { get; set; }

        event EventHandler CurrentCultureChanged;

        string TranslateString(string token);
    }
}
