namespace AppDomainExtension
{
  using Fdt.Dtm.Ui;

  /// <summary>
  /// Stands for a non-modal DTM user interface function of a worker domain.
  /// </summary>
  internal class DtmUiFunctionNonModalProxy : DtmUiFunctionProxy, IDtmUiFunctionNonModal
  {
    public DtmUiFunctionNonModalProxy(IDtmUiFunctionNonModalRemoteable marshaller)
      : base(marshaller)
    {
    }
  }
}
