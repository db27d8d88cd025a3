namespace AppDomainExtension.LifetimeWrapper
{
  using Fdt.Dtm;

  /// <summary>
  /// What the caller of the manager receives for a DTM info builder.
  /// </summary>
  internal sealed class DtmInfoBuilderLifetimeWrapper : LifetimeWrapperBase<DtmInfoBuilderProxy>, IDtmInfoBuilder
  {
    public DtmInfoBuilderLifetimeWrapper(DtmInfoBuilderProxy proxy)
      : base(proxy, proxy.WrappedMarshaller)
    {
    }
  }
}
