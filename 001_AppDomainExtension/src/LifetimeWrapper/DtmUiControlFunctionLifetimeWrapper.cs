namespace AppDomainExtension.LifetimeWrapper
{
  using Fdt.Dtm.Ui;

  /// <summary>
  /// Lifetime wrapper of a DTM user interface function that hands out a control.
  /// </summary>
  internal sealed class DtmUiControlFunctionLifetimeWrapper : DtmUiFunctionLifetimeWrapper, IDtmUiControlFunction
  {
    public DtmUiControlFunctionLifetimeWrapper(DtmUiControlFunctionProxy proxy)
      : base(proxy)
    {
    }

    public object CreateControl()
    {
      return ((DtmUiControlFunctionProxy)this.Proxy).CreateControl();
    }
  }
}
