namespace AppDomainExtension
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Linq;
  using System.Reflection;
  using System.Windows;
  using AppDomainExtension.Carriers.Parameter;
  using AppDomainExtension.Configuration;
  using AppDomainExtension.LifetimeWrapper;
  using AppDomainExtension.ObjectLoader;
  using Cynorix.ClrExtension;
  using Fdt.Dtm;
  using Fdt.Dtm.Functions;
  using Fdt.Dtm.Ui;
  using Fdt.InteractionManagement;
  using Fdt.InteractionManagement.Configuration;

  /// <summary>
  /// Contains code specific to the DTM extension interface.
  /// </summary>
  public sealed class AppDomainExtensionManager : IObjectLoader
  {
    private readonly AppDomainExtensionConfiguration _configuration;
    private readonly InteractionManagerConfiguration _interactionManagerConfiguration;

    private readonly List<AppDomain> _appDomains = new List<AppDomain>();
    private readonly List<IAppDomainObjectLoader> _objectLoaders = new List<IAppDomainObjectLoader>();
    private readonly object _loadersLock = new object();

    private readonly Dictionary<string, IAppDomainObjectLoader> _dtmRootPathObjectLoaderMap = new Dictionary<string, IAppDomainObjectLoader>();

    private readonly Dictionary<Guid, IAppDomainObjectLoader> _uiFunctionObjectLoaderMap = new Dictionary<Guid, IAppDomainObjectLoader>();
    private readonly object _uiFunctionsLock = new object();

    //// Misc members
    private IAppDomainObjectLoader _sharedAppDomainObjectLoader;

    //// Ctors

    /// <summary>
    /// Initializes a new instance of the <see cref="AppDomainExtensionManager"/> class.
    /// </summary>
    /// <param name="appDomainExtensionConfiguration">The app domain extension configuration.</param>
    /// <param name="interactionManagerConfiguration">The interaction manager configuration.</param>
    public AppDomainExtensionManager(AppDomainExtensionConfiguration appDomainExtensionConfiguration, InteractionManagerConfiguration interactionManagerConfiguration)
    {
      _configuration = appDomainExtensionConfiguration;
      _interactionManagerConfiguration = interactionManagerConfiguration;
      InitializeAppDomainExtensionManager();
    }

    //// Methods

    //// IObjectLoader members

    private IAppDomainObjectLoader GetObjectLoader(DtmObjectLoadingInfo objectLoadingInfo)
    {
      // The mode is read on every call, so the configuration decides per call which worker domain
      // the new object lands in.
      switch (this._configuration.AppDomainCreationMode)
      {
        case AppDomainCreationMode.SharedAppDomain:
          // Creates the shared worker domain lazily on first use and reuses it afterwards; Dispose
          // disposes it and resets it to null.
          return this._sharedAppDomainObjectLoader = this._sharedAppDomainObjectLoader ?? this.CreateNewAppDomainAndLoader();
        case AppDomainCreationMode.OneAppDomainPerFdtObject:
          return this.CreateNewAppDomainAndLoader();
        case AppDomainCreationMode.OneAppDomainPerDtm:
          return this.FindObjectLoaderOrCreateNew(objectLoadingInfo);
        // Off and any unknown value end here, so no proxy can be created unless a domain mode is
        // configured.
        default:
          throw new NotSupportedException();
      }
    }

    private IAppDomainObjectLoader FindObjectLoaderOrCreateNew(DtmObjectLoadingInfo objectLoadingInfo)
    {
      IAppDomainObjectLoader objectLoader;

      // The key is the root path as passed in, before the remote loader may rewrite it, so later
      // lookups must use that same incoming path to reach this domain.
      string dtmObjPath = objectLoadingInfo.DtmRootPath;
      if (this._dtmRootPathObjectLoaderMap.TryGetValue(dtmObjPath, out objectLoader))
      {
        return objectLoader;
      }

      // A root path seen for the first time gets its own new domain and loader, which then serve
      // every later object with that path.
      objectLoader = this.CreateNewAppDomainAndLoader();
      this._dtmRootPathObjectLoaderMap.Add(dtmObjPath, objectLoader);
      return objectLoader;
    }

    private IAppDomainObjectLoader CreateNewAppDomainAndLoader()
    {
      // create app domain and object loader
      AppDomain workerAppDomain = AppDomain.CreateDomain("AppDomainExtensionManager");
      // The domain is recorded before the loader is created inside it, so it is still unloaded on
      // Dispose if loader creation or initialization throws.
      lock (this._objectLoaders)
      {
        this._appDomains.Add(workerAppDomain);
      }

      // Instantiates the loader inside the worker domain; since it derives from
      // MarshalByRefObject, the caller gets a transparent proxy and calls on it run in that
      // domain.
      IAppDomainObjectLoader objectLoader = (IAppDomainObjectLoader)workerAppDomain.CreateInstanceAndUnwrap(typeof(AppDomainObjectLoader).Assembly.FullName, typeof(AppDomainObjectLoader).FullName);
      // The interaction manager configuration is wrapped in a carrier so that it can cross the
      // domain boundary.
      objectLoader.Initialize(ParameterCarrierFactory.Create(this._interactionManagerConfiguration));

      lock (this._objectLoaders)
      {
        // Only loaders that were initialized are added, so Dispose never disposes a loader whose
        // Initialize call threw.
        this._objectLoaders.Add(objectLoader);
      }

      return objectLoader;
    }

    /// <summary>
    /// Occurs when an exception arises in the worker domain that resulted an app domain shutdwon.
    /// </summary>
    public event ObjectLoaderCrashedEventHandler Crashed;

    /// <inheritdoc />
    public IDtm CreateDtmProxy(DtmObjectLoadingInfo objectLoadingInfo)
    {
      ParameterCarrier<DynamicClassReference> dtmRef = ParameterCarrierFactory.Create(objectLoadingInfo.DtmObjectRef);

      // Perform the actual call to the remote app domain
      string newDtmRootPath = objectLoadingInfo.DtmRootPath;
      // The remote call may rewrite the root path, so it is passed by reference and copied back
      // into the caller's loading info afterwards.
      IDtmRemoteable remoteable = this.GetObjectLoader(objectLoadingInfo).CreateDtmMarshaller(ref newDtmRootPath, dtmRef);

      // Update the dtm root path of the source object
      objectLoadingInfo.DtmRootPath = newDtmRootPath;

      // Create marshalling proxy over the remote marshaller
      DtmProxy dtmProxy = new DtmProxy(remoteable);
      // The lifetime wrapper is what the caller receives, so every later call goes through
      // wrapper, then proxy, then the remote marshaller.
      return new DtmLifetimeWrapper(dtmProxy);
    }

    /// <summary>
    /// Creates the dtm info builder proxy.
    /// </summary>
    /// <returns>The loaded info builder proxy.</returns>
    public IDtmInfoBuilder CreateDtmInfoBuilderProxy(DtmObjectLoadingInfo objectLoadingInfo)
    {
      // Obtain the dtm reference and dtm root path
      ParameterCarrier<DynamicClassReference> dtmInfoRef = ParameterCarrierFactory.Create(objectLoadingInfo.DtmObjectRef);

      // Perform the actual call to the remote app domain
      string newDtmRootPath = objectLoadingInfo.DtmRootPath;
      // The remote call may rewrite the root path, and the rewritten value is written back to the
      // caller below.
      IDtmInfoBuilderRemoteable remoteable = this.GetObjectLoader(objectLoadingInfo).CreateDtmInfoBuilderMarshaller(ref newDtmRootPath, dtmInfoRef);

      // Update the dtm root path of the source object
      objectLoadingInfo.DtmRootPath = newDtmRootPath;

      // Create marshalling proxy over the remote marshaller
      DtmInfoBuilderProxy dtmInfoProxy = new DtmInfoBuilderProxy(remoteable);
      return new DtmInfoBuilderLifetimeWrapper(dtmInfoProxy);
    }

    /// <inheritdoc />
    public IDtmUiFunction CreateDtmUiFunctionProxy(DtmObjectLoadingInfo objectLoadingInfo)
    {
      // Obtain the dtm ui reference and dtm root path
      ParameterCarrier<DynamicClassReference> dtmUiRef = ParameterCarrierFactory.Create(objectLoadingInfo.DtmObjectRef);

      // Perform the actual call to the remote app domain
      string newDtmRootPath = objectLoadingInfo.DtmRootPath;
      // The loader is kept in a local because it is recorded under the proxy id, so that control
      // windows can later be created in the same domain.
      IAppDomainObjectLoader objectLoader = this.GetObjectLoader(objectLoadingInfo);
      IDtmUiFunctionRemoteable remoteable = objectLoader.CreateDtmUiFunctionMarshaller(ref newDtmRootPath, dtmUiRef);

      // Update the dtm root path of the source object
      objectLoadingInfo.DtmRootPath = newDtmRootPath;

      // Create marshalling proxy over the remote marshaller and wrap for prevent ILease timeouts
      DtmUiFunctionProxy dtmUiProxy;
      DtmUiFunctionLifetimeWrapper lifetimeWrapper;
      // The checks run from most to least specific: a marshaller that is both non-modal and modal
      // must get the dual-mode proxy, so the non-modal test has to come first.
      var nonModal = remoteable as IDtmUiFunctionNonModalRemoteable;
      if (nonModal != null)
      {
        if (nonModal is IDtmUiFunctionModalRemoteable)
        {
          dtmUiProxy = new DtmUiFunctionDualModeProxy(nonModal);
          // The dual-mode proxy is passed as its non-modal base type to the dual-mode lifetime
          // wrapper.
          lifetimeWrapper = new DtmUiFunctionDualModeLifetimeWrapper((DtmUiFunctionNonModalProxy)(dtmUiProxy as DtmUiFunctionDualModeProxy));
        }
        else
        {
          dtmUiProxy = new DtmUiFunctionNonModalProxy(nonModal);
          lifetimeWrapper = new DtmUiFunctionNonModalLifetimeWrapper(dtmUiProxy as DtmUiFunctionNonModalProxy);
        }
      }
      else
      {
        var modal = remoteable as IDtmUiFunctionModalRemoteable;
        if (modal != null)
        {
          dtmUiProxy = new DtmUiFunctionModalProxy(modal);
          lifetimeWrapper = new DtmUiFunctionModalLifetimeWrapper(dtmUiProxy as DtmUiFunctionModalProxy);
        }
        else
        {
          var control = remoteable as IDtmUiControlFunctionRemoteable;
          if (control != null)
          {
            dtmUiProxy = new DtmUiControlFunctionProxy(control);
            lifetimeWrapper = new DtmUiControlFunctionLifetimeWrapper(dtmUiProxy as DtmUiControlFunctionProxy);
          }
          else
          {
            // Fallback for a marshaller that matches none of the specialised interfaces; the
            // caller then gets only the base UI function behaviour.
            dtmUiProxy = new DtmUiFunctionProxy(remoteable);
            lifetimeWrapper = new DtmUiFunctionLifetimeWrapper(dtmUiProxy);
          }
        }
      }

      lock (this._uiFunctionsLock)
      {
        // Add throws if a proxy id is already present, so each UI function must have a unique id.
        this._uiFunctionObjectLoaderMap.Add(dtmUiProxy.Id, objectLoader);
      }

      return lifetimeWrapper;
    }

    /// <inheritdoc />
    public IStaticFunction CreateStaticFunctionProxy(DtmObjectLoadingInfo objectLoadingInfo)
    {
      // Obtain the static function reference and dtm root path
      ParameterCarrier<DynamicClassReference> staticFunctionRef = ParameterCarrierFactory.Create(objectLoadingInfo.DtmObjectRef);

      // Perform the actual call to the remote app domain
      string newDtmRootPath = objectLoadingInfo.DtmRootPath;
      // The remote call may rewrite the root path, and the new value is copied back into the
      // loading info below.
      IStaticFunctionRemoteable remoteable = this.GetObjectLoader(objectLoadingInfo).CreateStaticFunctionMarshaller(ref newDtmRootPath, staticFunctionRef);

      // Update the dtm root path of the source object
      objectLoadingInfo.DtmRootPath = newDtmRootPath;

      // Create marshalling proxy over the remote marshaller
      StaticFunctionProxy proxy = new StaticFunctionProxy(remoteable);
      return new StaticFunctionLifetimeWrapper(proxy);
    }
    
    /// <inheritdoc />
    public object CreateDtmUiFunctionControl(IDtmUiFunction dtmUiFunction)
    {
      var wrapper = dtmUiFunction as DtmUiControlFunctionLifetimeWrapper;
      // Only control functions created by this manager are accepted, because the proxy id is
      // needed to find the owning loader.
      if (!(dtmUiFunction is DtmUiControlFunctionLifetimeWrapper))
      {
        throw new ArgumentException("The UI Function should be a Lifetime Wrapper here.", "dtmUiFunction");
      }

      DtmUiFunctionProxy proxy = wrapper.Proxy;
      IDtmUiControlFunctionRemoteable uiRemoteable = (IDtmUiControlFunctionRemoteable)wrapper.Proxy.WrappedMarshaller;

      IAppDomainObjectLoader objectLoader;
      lock (this._uiFunctionsLock)
      {
        // Throws KeyNotFoundException if the id is unknown, for example after
        // CloseDtmUiFunctionControl has already removed it.
        objectLoader = this._uiFunctionObjectLoaderMap[proxy.Id];
      }

      // The window is created by the loader that created the UI function, so the control and its
      // host live in the same worker domain.
      object result = objectLoader.CreateClientWindow(uiRemoteable);

      return result;
    }

    /// <inheritdoc />
    public void CloseDtmUiFunctionControl(IDtmUiFunction dtmUiFunction)
    {
      var wrapper = dtmUiFunction as DtmUiControlFunctionLifetimeWrapper;
      if (!(dtmUiFunction is DtmUiControlFunctionLifetimeWrapper))
      {
        throw new ArgumentException("The UI Function should be a Lifetime Wrapper here.", "dtmUiFunction");
      }

      DtmUiFunctionProxy proxy = wrapper.Proxy;
      IDtmUiControlFunctionRemoteable uiRemoteable = (IDtmUiControlFunctionRemoteable)wrapper.Proxy.WrappedMarshaller;

      IAppDomainObjectLoader objectLoader;
      lock (this._uiFunctionsLock)
      {
        Guid id = proxy.Id;
        objectLoader = this._uiFunctionObjectLoaderMap[id];
        // After this point the same function can no longer create a control window.
        this._uiFunctionObjectLoaderMap.Remove(id);
      }

      objectLoader.CloseClientWindow(uiRemoteable);
    }

    /// <inheritdoc />
    public void ChangeCulture(CultureInfo culture)
    {
      // Changing the culture is never supported, and this method always throws.
      throw new NotSupportedException();
    }

    private void CleanupObjectLoaders()
    {
      // In shared mode this loader is also in _objectLoaders, so it is disposed twice: once here
      // and once in the loop below.
      if (this._sharedAppDomainObjectLoader != null)
      {
        this._sharedAppDomainObjectLoader.Dispose();
        this._sharedAppDomainObjectLoader = null;
      }

      List<IAppDomainObjectLoader> objectLoaders;
      lock (this._loadersLock)
      {
        // The list is copied under the lock and the loaders are disposed outside it, so a slow
        // remote Dispose does not hold the lock.
        objectLoaders = new List<IAppDomainObjectLoader>(this._objectLoaders);
        this._objectLoaders.Clear();
      }

      foreach (IAppDomainObjectLoader objectLoader in objectLoaders)
      {
        objectLoader.Dispose();
      }
    }

    /// <summary>
    /// Must run after CleanupObjectLoaders: once a domain is unloaded, calls into its loader fail.
    /// </summary>
    private void UnloadAppDomains()
    {
      List<AppDomain> appDomains;
      lock (this._loadersLock)
      {
        appDomains = new List<AppDomain>(this._appDomains);
        this._appDomains.Clear();
      }

      foreach (AppDomain domain in appDomains)
      {
        try
        {
          AppDomain.Unload(domain);
        }
        catch (CannotUnloadAppDomainException)
        {
          // that could happen in some configurations where we cannot call AppDomain.Unload
          // we rely then on the garbage collector to cleanup this manager app domain
        }
      }
    }

    private void InitializeAppDomainExtensionManager()
    {
      // The handler stays attached to the host domain after Dispose, because nothing here removes
      // it.
      AppDomain.CurrentDomain.AssemblyResolve += this.CurrentDomainOnAssemblyResolve;
    }

    private Assembly CurrentDomainOnAssemblyResolve(object sender, ResolveEventArgs args)
    {
      // Resolves a request only to an assembly already loaded in this domain with the exact same
      // full name; it returns null otherwise, so normal probing is left to the runtime.
      Assembly result = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().FullName == args.Name);
      return result;
    }

    /// <summary>
    /// Disposes this instance.
    /// </summary>
    public void Dispose()
    {
      this.CleanupObjectLoaders();
      this.UnloadAppDomains();
    }
  }
}
