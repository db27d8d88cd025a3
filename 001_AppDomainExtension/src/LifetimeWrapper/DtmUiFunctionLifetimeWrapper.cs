namespace AppDomainExtension.LifetimeWrapper
{
  using Fdt.Dtm.Ui;

  /// <summary>
  /// What the caller of the manager receives for a DTM user interface function (the base of the
  /// wrappers of the special user interface kinds).
  /// </summary>
  internal class DtmUiFunctionLifetimeWrapper : LifetimeWrapperBase<DtmUiFunctionProxy>, IDtmUiFunction
  {
    public DtmUiFunctionLifetimeWrapper(DtmUiFunctionProxy proxy)
      : base(proxy, proxy.WrappedMarshaller)
    {
    }
  }
}
