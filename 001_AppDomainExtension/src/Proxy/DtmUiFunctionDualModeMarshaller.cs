namespace AppDomainExtension.Proxy
{
  using Fdt.Dtm.Ui;

  /// <summary>
  /// Marshaller of a DTM user interface function that is both non-modal and modal.
  /// </summary>
  internal sealed class DtmUiFunctionDualModeMarshaller : DtmUiFunctionNonModalMarshaller, IDtmUiFunctionModalRemoteable
  {
    public DtmUiFunctionDualModeMarshaller(IDtmUiFunctionNonModal dtmUiFunction)
      : base(dtmUiFunction)
    {
    }
  }
}
