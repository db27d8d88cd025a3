namespace AppDomainExtension.ObjectLoader
{
  using System;
  using System.Collections.Concurrent;
  using System.Collections.Generic;
  using System.Linq;
  using System.Reflection;
  using System.Windows;
  using AppDomainExtension.Carriers.Parameter;
  using AppDomainExtension.Proxy;
  using Cynorix.ClrExtension;
  using Fdt.Datatypes;
  using Fdt.Dtm;
  using Fdt.Dtm.Ui;
  using Fdt.FrameComponent.Utilities.DtmUiHosting;
  using Fdt.InteractionManagement;
  using Fdt.InteractionManagement.Configuration;

  /// <summary>
  /// Lives inside a worker domain and is reached from the host domain only through a remoting
  /// proxy.
  /// </summary>
  internal sealed class AppDomainObjectLoader : MarshalByRefObject, IAppDomainObjectLoader
  {
    //// Local members

    private IInteractionManager _interactionManager;

    private readonly Dictionary<IDtmUiFunctionRemoteable, WpfHost> _hosts = new Dictionary<IDtmUiFunctionRemoteable, WpfHost>();
    private readonly object _hostsLock = new object();

    //// ctors

    public AppDomainObjectLoader()
    {
      // Helps deserialization of carriers whose assembly is already loaded in this domain but
      // whose name would not otherwise bind.
      AppDomain.CurrentDomain.AssemblyResolve += this.CurrentDomainOnAssemblyResolve;
    }

    //// methods

    public void Dispose()
    {
      // The interaction manager is disposed before the shell cleanup, so components it owns are
      // released first.
      IDisposable interactionManager = this._interactionManager as IDisposable;
      if (interactionManager != null)
      {
        interactionManager.Dispose();
      }

      CleanupThirdPartyComponents();
    }

    public void Initialize(ParameterCarrier<InteractionManagerConfiguration> configuration = null)
    {
      if (configuration == null)
      {
        _interactionManager = new InteractionManager();
      }
      else
      {
        _interactionManager = new InteractionManager(configuration.Get());
      }

      // Runs before the WPF application object is created, so loading the interaction manager does
      // not depend on that application.
      this._interactionManager.Initialize(true);

      // A WPF Application is created per domain so that component UI has application resources;
      // explicit shutdown keeps it alive when windows close.
      var application = new System.Windows.Application();
      application.ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown;
    }

    public IDtmUiFunctionRemoteable CreateDtmUiFunctionMarshaller(ref string dtmRootPath, ParameterCarrier<DynamicClassReference> dtmUiRef)
    {
      if (dtmUiRef == null)
      {
        throw new ArgumentNullException("dtmUiRef");
      }

      DynamicClassReference dtmClassRef = dtmUiRef.Get();

      DtmObjectLoadingInfo objectCreationInfo = new DtmObjectLoadingInfo() { DtmRootPath = dtmRootPath, DtmObjectRef = dtmClassRef };
      // The loader may change DtmRootPath on the loading info, and the new value is passed back
      // through the ref parameter.
      IDtmUiFunction dtmUiInstance = this._interactionManager.LoadDtmUiFunction(objectCreationInfo);

      // Write back the DtmRootPath because it may have been modified by the loader call
      dtmRootPath = objectCreationInfo.DtmRootPath;

      // Wrap the instance within a remoteable object and return it to the caller
      var instance = dtmUiInstance as IDtmUiFunctionNonModal;
      if (instance != null)
      {
        // Components that implement both UI modes get the dual-mode marshaller, so this test must
        // stay ahead of the non-modal return.
        if (dtmUiInstance is IDtmUiFunctionModal)
        {
          return new DtmUiFunctionDualModeMarshaller(instance);
        }

        return new DtmUiFunctionNonModalMarshaller(instance);
      }

      else
      if (dtmUiInstance is IDtmUiFunctionModal)
      {
        return new DtmUiFunctionModalMarshaller((IDtmUiFunctionModal)dtmUiInstance);
      }
      else
      if (dtmUiInstance is IDtmUiControlFunction)
      {
        return new DtmUiControlFunctionMarshaller((IDtmUiControlFunction)dtmUiInstance);
      }

      // Fallback marshaller for components that implement none of the specialised UI interfaces.
      return new DtmUiFunctionMarshaller(dtmUiInstance);
    }

    public IDtmRemoteable CreateDtmMarshaller(ref string dtmRootPath, ParameterCarrier<DynamicClassReference> dtmRef)
    {
      if (dtmRef == null)
      {
        throw new ArgumentNullException("dtmRef");
      }

      DynamicClassReference dtmClassRef = dtmRef.Get();

      DtmObjectLoadingInfo objectCreationInfo = new DtmObjectLoadingInfo() { DtmRootPath = dtmRootPath, DtmObjectRef = dtmClassRef };
      IDtm dtm = this._interactionManager.LoadDtm(objectCreationInfo);

      // Write back the DtmRootPath because it may have been modified by the loader call
      dtmRootPath = objectCreationInfo.DtmRootPath;

      // Wrap the instance within a remoteable object and return it to the caller
      var result = new DtmMarshaller(dtm);
      return result;
    }

    public IDtmInfoBuilderRemoteable CreateDtmInfoBuilderMarshaller(ref string dtmRootPath, ParameterCarrier<DynamicClassReference> dtmInfoRef)
    {
      if (dtmInfoRef == null)
      {
        throw new ArgumentNullException("dtmInfoRef");
      }

      DynamicClassReference dtmInfoClassRef = dtmInfoRef.Get();

      DtmObjectLoadingInfo objectCreationInfo = new DtmObjectLoadingInfo() { DtmRootPath = dtmRootPath, DtmObjectRef = dtmInfoClassRef };
      IDtmInfoBuilder dtmInfo = this._interactionManager.LoadDtmInfoBuilder(objectCreationInfo);

      // Write back the DtmRootPath because it may have been modified by the loader call
      dtmRootPath = objectCreationInfo.DtmRootPath;

      // Wrap the instance within a remoteable object and return it to the caller
      var result = new DtmInfoBuilderMarshaller(dtmInfo);
      return result;
    }

    public IStaticFunctionRemoteable CreateStaticFunctionMarshaller(ref string dtmRootPath, ParameterCarrier<DynamicClassReference> staticFunctionRef)
    {
      if (staticFunctionRef == null)
      {
        throw new ArgumentNullException("staticFunctionRef");
      }

      DynamicClassReference staticFunctionClassRef = staticFunctionRef.Get();

      DtmObjectLoadingInfo objectCreationInfo = new DtmObjectLoadingInfo() { DtmRootPath = dtmRootPath, DtmObjectRef = staticFunctionClassRef };
      IStaticFunction staticFunctionInstance = this._interactionManager.LoadStaticFunction(objectCreationInfo);

      // Write back the DtmRootPath because it may have been modified by the loader call
      dtmRootPath = objectCreationInfo.DtmRootPath;

      // Wrap the instance within a remoteable object and return it to the caller
      var result = new StaticFunctionMarshaller(staticFunctionInstance);
      return result;
    }

    /// <summary>
    /// Creates the client window hosting the dtm ui control.
    /// </summary>
    /// <param name="dtmUiControlFunction">The dtm ui control function.</param>
    public IntPtr CreateClientWindow(IDtmUiControlFunctionRemoteable dtmUiControlFunction)
    {
      if (dtmUiControlFunction == null)
      {
        throw new ArgumentNullException("dtmUiControlFunction");
      }

      // The control is created remotely and wrapped in a WPF host; the native window handle is
      // what crosses back to the caller.
      WpfHost host = WpfHost.WrapDtmUiControl(dtmUiControlFunction.CreateControl(), this.GetType().Name);

      lock (this._hostsLock)
      {
        // The key is the marshaller instance, so CloseClientWindow must receive the same instance;
        // a second window for the same marshaller makes Add throw.
        this._hosts.Add(dtmUiControlFunction, host);
      }

      return host.HwndSourceHandle;
    }

    /// <inheritdoc />
    public override object InitializeLifetimeService()
    {
      // A null lease means the remoting lifetime service never times out this object; it lives
      // until its domain is unloaded.
      return null;
    }

    public void CloseClientWindow(IDtmUiFunctionRemoteable marshaller)
    {
      WpfHost host;
      lock (this._hostsLock)
      {
        // Throws KeyNotFoundException for a marshaller that has no open window.
        host = this._hosts[marshaller];
        this._hosts.Remove(marshaller);
      }

      host.Dispose();
    }

    /// <summary>
    /// Cleanup for components / classes that cannot be easily cleanup in this AppDomain.
    /// </summary>
    private static void CleanupThirdPartyComponents()
    {
      try
      {
        // Cleanup errors are swallowed so that Dispose never fails because of them.
        CleanupSystemParameter2();
      }
      catch (Exception)
      {
        // Quietly drain all exceptions...
      }
    }

    /// <summary>
    /// Disposes the message window held by the shell's SystemParameters2 singleton, if that assembly is loaded.
    /// </summary>
    private static void CleanupSystemParameter2()
    {
      try
      {
        Assembly primDT = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.FullName.StartsWith("Microsoft.Windows.Shell,"));
        if (primDT == null)
        {
          return;
        }

        // GetType with throwOnError false returns null if the type is missing, which makes the
        // next line throw; the surrounding catch absorbs that.
        Type sp2Type = primDT.GetType("Microsoft.Windows.Shell.SystemParameters2", false);
        var threadLocalMemberInfo = sp2Type.GetField("_threadLocalSingleton", BindingFlags.NonPublic | BindingFlags.Static);
        if (threadLocalMemberInfo == null)
        {
          return;
        }

        var messageHwndMember = sp2Type.GetField("_messageHwnd", BindingFlags.NonPublic | BindingFlags.Instance);
        if (messageHwndMember == null)
        {
          return;
        }

        // The static field is read from the calling thread, so this reaches only that thread's
        // instance.
        var tlsm = threadLocalMemberInfo.GetValue(null);
        if (tlsm == null)
        {
          return;
        }

        var mhwnd = messageHwndMember.GetValue(tlsm) as IDisposable;
        if (mhwnd != null)
        {
          mhwnd.Dispose();
        }
      }
      catch (Exception)
      {
      }
    }

    private Assembly CurrentDomainOnAssemblyResolve(object sender, ResolveEventArgs args)
    {
      Assembly result = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().FullName == args.Name);
      return result;
    }
  }
}
