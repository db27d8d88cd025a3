namespace AppDomainExtension.Proxy
{
  using Fdt.Dtm.Ui;

  /// <summary>
  /// Marshaller of a modal DTM user interface function.
  /// </summary>
  internal sealed class DtmUiFunctionModalMarshaller : DtmUiFunctionMarshaller, IDtmUiFunctionModalRemoteable
  {
    public DtmUiFunctionModalMarshaller(IDtmUiFunctionModal dtmUiFunction)
      : base(dtmUiFunction)
    {
    }
  }
}
