namespace AppDomainExtension.LifetimeWrapper
{
  using System;
  using System.Runtime.Remoting;
  using System.Runtime.Remoting.Lifetime;

  /// <summary>
  /// Base of what the caller of the manager receives for an object loaded in the worker domain: it
  /// holds the proxy the calls are passed on to and keeps the lease of the marshaller in the worker
  /// domain renewed for as long as it is alive, so the remoting lifetime service does not disconnect
  /// it; once the wrapper is collected the lease may run out.
  /// </summary>
  /// <typeparam name="TProxy">The type of the proxy.</typeparam>
  internal abstract class LifetimeWrapperBase<TProxy>
  {
    private readonly ClientSponsor _sponsor = new ClientSponsor();

    protected LifetimeWrapperBase(TProxy proxy, object marshaller)
    {
      this.Proxy = proxy;
      this._sponsor.Register((MarshalByRefObject)marshaller);
    }

    ~LifetimeWrapperBase()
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

    public TProxy Proxy { get; private set; }
  }
}
