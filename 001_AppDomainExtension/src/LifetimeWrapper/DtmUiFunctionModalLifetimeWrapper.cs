namespace AppDomainExtension.LifetimeWrapper
{
  using Fdt.Dtm.Ui;

  /// <summary>
  /// Lifetime wrapper of a modal DTM user interface function.
  /// </summary>
  internal sealed class DtmUiFunctionModalLifetimeWrapper : DtmUiFunctionLifetimeWrapper, IDtmUiFunctionModal
  {
    public DtmUiFunctionModalLifetimeWrapper(DtmUiFunctionModalProxy proxy)
      : base(proxy)
    {
    }
  }
}
