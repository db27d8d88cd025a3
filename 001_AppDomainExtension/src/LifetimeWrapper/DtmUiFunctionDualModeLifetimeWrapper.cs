namespace AppDomainExtension.LifetimeWrapper
{
  using Fdt.Dtm.Ui;

  /// <summary>
  /// Lifetime wrapper of a DTM user interface function that is both non-modal and modal.
  /// </summary>
  internal sealed class DtmUiFunctionDualModeLifetimeWrapper : DtmUiFunctionNonModalLifetimeWrapper, IDtmUiFunctionModal
  {
    public DtmUiFunctionDualModeLifetimeWrapper(DtmUiFunctionNonModalProxy proxy)
      : base(proxy)
    {
    }
  }
}
