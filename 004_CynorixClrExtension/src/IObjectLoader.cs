/*
 * Disposable contract that builds DTM-related proxies from DtmObjectLoadingInfo, opens and closes
 * UI function controls, and switches culture. It reports a crash by raising Crashed with only the
 * sender.
 */
using System;
using Fdt.Dtm;
using Fdt.Dtm.Functions;
using Fdt.Dtm.Ui;

namespace Cynorix.ClrExtension
{
    public interface IObjectLoader : IDisposable
    {
        event ObjectLoaderCrashedEventHandler Crashed;

        IDtm CreateDtmProxy(DtmObjectLoadingInfo objectLoadingInfo);

        IDtmInfoBuilder CreateDtmInfoBuilderProxy(DtmObjectLoadingInfo objectLoadingInfo);

        IDtmUiFunction CreateDtmUiFunctionProxy(DtmObjectLoadingInfo objectLoadingInfo);

        IStaticFunction CreateStaticFunctionProxy(DtmObjectLoadingInfo objectLoadingInfo);

        /// <summary>
        /// The result is typed as Object, so a caller must test its runtime type before using it.
        /// </summary>
        Object CreateDtmUiFunctionControl(IDtmUiFunction dtmUiFunction);

        void CloseDtmUiFunctionControl(IDtmUiFunction dtmUiFunction);

        void ChangeCulture(System.Globalization.CultureInfo culture);
    }

    public delegate void ObjectLoaderCrashedEventHandler(Object sender);
}
