namespace AppDomainExtension.LifetimeWrapper
{
  using System;
  using Fdt.Dtm;

  /// <summary>
  /// What the caller of the manager receives for a DTM.
  /// </summary>
  internal sealed class DtmLifetimeWrapper : LifetimeWrapperBase<DtmProxy>, IDtm
  {
    public DtmLifetimeWrapper(DtmProxy proxy)
      : base(proxy, proxy.WrappedMarshaller)
    {
    }

    public Guid SystemTag
    {
      get { return this.Proxy.SystemTag; }
      set { this.Proxy.SystemTag = value; }
    }
  }
}
