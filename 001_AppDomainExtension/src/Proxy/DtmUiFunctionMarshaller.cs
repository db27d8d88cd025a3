namespace AppDomainExtension.Proxy
{
  using System;
  using Fdt.Dtm.Ui;

  /// <summary>
  /// Lives in the worker domain next to a DTM user interface function and keeps it reachable from
  /// the host domain; the base of the marshallers of the special user interface kinds.
  /// </summary>
  internal class DtmUiFunctionMarshaller : MarshalByRefObject, IDtmUiFunctionRemoteable
  {
    private readonly IDtmUiFunction _dtmUiFunction;

    public DtmUiFunctionMarshaller(IDtmUiFunction dtmUiFunction)
    {
      this._dtmUiFunction = dtmUiFunction;
    }
  }
}
