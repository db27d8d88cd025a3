namespace AppDomainExtension.LifetimeWrapper
{
  using Fdt.Dtm.Ui;

  /// <summary>
  /// Lifetime wrapper of a non-modal DTM user interface function.
  /// </summary>
  internal class DtmUiFunctionNonModalLifetimeWrapper : DtmUiFunctionLifetimeWrapper, IDtmUiFunctionNonModal
  {
    public DtmUiFunctionNonModalLifetimeWrapper(DtmUiFunctionNonModalProxy proxy)
      : base(proxy)
    {
    }
  }
}
