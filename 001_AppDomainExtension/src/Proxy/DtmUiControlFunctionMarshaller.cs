namespace AppDomainExtension.Proxy
{
  using Fdt.Dtm.Ui;

  /// <summary>
  /// Marshaller of a DTM user interface function that hands out a control; the worker domain's
  /// object loader asks it for the control to host.
  /// </summary>
  internal sealed class DtmUiControlFunctionMarshaller : DtmUiFunctionMarshaller, IDtmUiControlFunctionRemoteable
  {
    private readonly IDtmUiControlFunction _dtmUiControlFunction;

    public DtmUiControlFunctionMarshaller(IDtmUiControlFunction dtmUiControlFunction)
      : base(dtmUiControlFunction)
    {
      this._dtmUiControlFunction = dtmUiControlFunction;
    }

    public object CreateControl()
    {
      return this._dtmUiControlFunction.CreateControl();
    }
  }
}
