namespace AppDomainExtension
{
  using Fdt.Dtm;

  /// <summary>
  /// Stands for a DTM info builder of a worker domain in the host domain.
  /// </summary>
  internal sealed class DtmInfoBuilderProxy : IDtmInfoBuilder
  {
    public DtmInfoBuilderProxy(IDtmInfoBuilderRemoteable marshaller)
    {
      this.WrappedMarshaller = marshaller;
    }

    public IDtmInfoBuilderRemoteable WrappedMarshaller { get; private set; }
  }
}
