namespace AppDomainExtension
{
  using Fdt.Dtm.Ui;

  /// <summary>
  /// Stands for a modal DTM user interface function of a worker domain.
  /// </summary>
  internal sealed class DtmUiFunctionModalProxy : DtmUiFunctionProxy, IDtmUiFunctionModal
  {
    public DtmUiFunctionModalProxy(IDtmUiFunctionModalRemoteable marshaller)
      : base(marshaller)
    {
    }
  }
}
