namespace AppDomainExtension.Configuration
{
  using System.Runtime.Serialization;

  /// <summary>
  /// Configuration for the <see cref="AppDomainExtensionManager"/>.
  /// </summary>
  [DataContract]
  public class AppDomainExtensionConfiguration
  {
    /// <summary>
    /// Defines how new app domains are created in this context.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The following modes are available:
    /// <list type="bullet">
    /// <item><description><see cref="AppDomainCreationMode.Off"/>: Don't allow to create new AppDomains.</description></item>
    /// <item><description><see cref="AppDomainCreationMode.SharedAppDomain"/>: Create a single shared AppDomain.</description></item>
    /// <item><description><see cref="AppDomainCreationMode.OneAppDomainPerFdtObject"/>: Create one AppDomain for each loaded object.</description></item>
    /// <item><description><see cref="AppDomainCreationMode.OneAppDomainPerDtm"/>: Create one AppDomain for each unique DTM path.</description></item>
    /// </list>
    /// </para>
    /// </remarks>
    [DataMember]
    public AppDomainCreationMode AppDomainCreationMode { get; set; }
  }
}
