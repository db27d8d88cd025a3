namespace AppDomainExtension.ObjectLoader
{
  using System;
  using AppDomainExtension.Carriers.Parameter;
  using Cynorix.ClrExtension;
  using Fdt.Dtm;
  using Fdt.Dtm.Functions;
  using Fdt.Dtm.Ui;
  using Fdt.InteractionManagement.Configuration;

  /// <summary>
  /// Defines an object loader that is going to work inside an application domain maintaining an <see cref="AppDomainExtension"/>.
  /// </summary>
  internal interface IAppDomainObjectLoader : IDisposable
  {
    /// <summary>
    /// Initializes this instance from the given configuration.
    /// </summary>
    /// <param name="configuration">The configuration.</param>
    void Initialize(ParameterCarrier<InteractionManagerConfiguration> configuration);

    /// <summary>
    /// Creates the dtm user interface marshaller.
    /// </summary>
    /// <param name="dtmRootPath">The DTM root path. This parameter can become modified during this operation.</param>
    /// <param name="dtmUiRef">The dtm ui reference containing the DTM UI class information.</param>
    /// <returns>
    /// The instantiated and wrapped remote DTM UI instance.
    /// </returns>
    IDtmUiFunctionRemoteable CreateDtmUiFunctionMarshaller(ref string dtmRootPath, ParameterCarrier<DynamicClassReference> dtmUiRef);

    /// <summary>
    /// Creates the dtm marshaller.
    /// </summary>
    /// <param name="dtmRootPath">The DTM root path. This parameter can become modified during this operation.</param>
    /// <param name="dtmRef">The DTM reference.</param>
    IDtmRemoteable CreateDtmMarshaller(ref string dtmRootPath, ParameterCarrier<DynamicClassReference> dtmRef);

    /// <summary>
    /// Creates the DTM info builder marshaller.
    /// </summary>
    /// <param name="dtmRootPath">The DTM root path. This parameter can become modified during this operation.</param>
    /// <param name="dtmInfoRef">The DTM info builder reference.</param>
    IDtmInfoBuilderRemoteable CreateDtmInfoBuilderMarshaller(ref string dtmRootPath, ParameterCarrier<DynamicClassReference> dtmInfoRef);

    /// <summary>
    /// Creates the static function marshaller.
    /// </summary>
    /// <param name="dtmRootPath">The DTM root path. This parameter can become modified during this operation.</param>
    /// <param name="staticFunctionRef">The static function reference.</param>
    IStaticFunctionRemoteable CreateStaticFunctionMarshaller(ref string dtmRootPath, ParameterCarrier<DynamicClassReference> staticFunctionRef);

    /// <summary>
    /// Creates the client window.
    /// </summary>
    /// <param name="dtmUiControlFunction">The dtm ui control function.</param>
    IntPtr CreateClientWindow(IDtmUiControlFunctionRemoteable dtmUiControlFunction);

    /// <summary>
    /// Closes the client window.
    /// </summary>
    /// <param name="marshaller">The marshaller.</param>
    void CloseClientWindow(IDtmUiFunctionRemoteable marshaller);
  }
}
