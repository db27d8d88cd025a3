namespace AppDomainExtension.LifetimeWrapper
{
  using System;
  using System.Runtime.Remoting;
  using System.Runtime.Remoting.Lifetime;
  using Fdt.Dtm;

  /// <summary>
  /// What the caller of the manager receives for a DTM: it passes calls on to the proxy and keeps
  /// the lease of the marshaller in the worker domain renewed for as long as it is alive, so the
  /// remoting lifetime service does not disconnect it; once the wrapper is collected the lease may
  /// run out.
  /// </summary>
  internal sealed class DtmLifetimeWrapper : IDtm
  {
    private readonly ClientSponsor _sponsor = new ClientSponsor();

    public DtmLifetimeWrapper(DtmProxy proxy)
    {
      this.Proxy = proxy;
      this._sponsor.Register((MarshalByRefObject)(object)proxy.WrappedMarshaller);
    }

    ~DtmLifetimeWrapper()
    {
      try
      {
        this._sponsor.Close();
      }
      catch (AppDomainUnloadedException)
      {
        // The worker domain is gone, and the lease with it.
      }
      catch (RemotingException)
      {
      }
    }

    public DtmProxy Proxy { get; private set; }

    public Guid SystemTag
    {
      get { return this.Proxy.SystemTag; }
      set { this.Proxy.SystemTag = value; }
    }
  }
}
