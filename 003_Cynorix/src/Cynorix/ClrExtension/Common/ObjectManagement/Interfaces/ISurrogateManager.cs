using System;
using System.Globalization;
using Cynorix.ClrExtension.Common.Messages;

namespace Cynorix.ClrExtension.Common.ObjectManagement.Interfaces
{
    /// <summary>
    /// The services of a surrogate process: it loads DTM objects and hosts their user interface.
    /// </summary>
    internal interface ISurrogateManager
    {
        void Initialize(SurrogateConfiguration surrogateConfiguration);

        ObjectReference LoadDtm(DtmObjectLoadingInfo objectLoadingInfo);

        ObjectReference LoadDtmUi(DtmObjectLoadingInfo objectLoadingInfo);

        ObjectReference LoadDtmInfoBuilder(DtmObjectLoadingInfo objectLoadingInfo);

        ObjectReference LoadStaticFunction(DtmObjectLoadingInfo objectLoadingInfo);

        IntPtr CreateClientWindow(ObjectReference dtmUiFunctionRef);

        void CloseClientWindow(ObjectReference dtmUiFunctionRef);

        void ChangeCulture(CultureInfo culture);
    }
}
