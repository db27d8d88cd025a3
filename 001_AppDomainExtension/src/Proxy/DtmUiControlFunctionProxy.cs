namespace AppDomainExtension
{
  using Fdt.Dtm.Ui;

  /// <summary>
  /// Stands for a DTM user interface function of a worker domain that hands out a control. A
  /// frame hosts that control through the manager's CreateDtmUiFunctionControl, which keeps it in
  /// the worker domain; asked directly, the control is fetched across the domain boundary.
  /// </summary>
  internal sealed class DtmUiControlFunctionProxy : DtmUiFunctionProxy, IDtmUiControlFunction
  {
    public DtmUiControlFunctionProxy(IDtmUiControlFunctionRemoteable marshaller)
      : base(marshaller)
    {
    }

    public object CreateControl()
    {
      return ((IDtmUiControlFunctionRemoteable)this.WrappedMarshaller).CreateControl();
    }
  }
}
