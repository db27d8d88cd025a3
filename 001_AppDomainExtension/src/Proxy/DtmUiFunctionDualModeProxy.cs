namespace AppDomainExtension
{
  using Fdt.Dtm.Ui;

  /// <summary>
  /// Stands for a DTM user interface function of a worker domain that is both non-modal and
  /// modal.
  /// </summary>
  internal sealed class DtmUiFunctionDualModeProxy : DtmUiFunctionNonModalProxy, IDtmUiFunctionModal
  {
    public DtmUiFunctionDualModeProxy(IDtmUiFunctionNonModalRemoteable marshaller)
      : base(marshaller)
    {
    }
  }
}
