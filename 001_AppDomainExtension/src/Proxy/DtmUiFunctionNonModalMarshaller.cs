namespace AppDomainExtension.Proxy
{
  using Fdt.Dtm.Ui;

  /// <summary>
  /// Marshaller of a non-modal DTM user interface function.
  /// </summary>
  internal class DtmUiFunctionNonModalMarshaller : DtmUiFunctionMarshaller, IDtmUiFunctionNonModalRemoteable
  {
    public DtmUiFunctionNonModalMarshaller(IDtmUiFunctionNonModal dtmUiFunction)
      : base(dtmUiFunction)
    {
    }
  }
}
