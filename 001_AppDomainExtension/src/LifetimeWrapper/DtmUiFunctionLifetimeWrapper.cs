namespace AppDomainExtension.LifetimeWrapper
{
  using System;
  using System.Runtime.Remoting;
  using System.Runtime.Remoting.Lifetime;
  using Fdt.Dtm.Ui;

  /// <summary>
  /// What the caller of the manager receives for a DTM user interface function (the base of the wrappers of the special user interface kinds): it passes calls on to the proxy and keeps
  /// the lease of the marshaller in the worker domain renewed for as long as it is alive, so the
  /// remoting lifetime service does not disconnect it; once the wrapper is collected the lease may
  /// run out.
  /// </summary>
  internal class DtmUiFunctionLifetimeWrapper : IDtmUiFunction
  {
    private readonly ClientSponsor _sponsor = new ClientSponsor();

    public DtmUiFunctionLifetimeWrapper(DtmUiFunctionProxy proxy)
    {
      this.Proxy = proxy;
      this._sponsor.Register((MarshalByRefObject)(object)proxy.WrappedMarshaller);
    }

    ~DtmUiFunctionLifetimeWrapper()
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

    public DtmUiFunctionProxy Proxy { get; private set; }
  }
}
