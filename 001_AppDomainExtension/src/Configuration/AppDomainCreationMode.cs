/*
 * Lists the app domain modes that AppDomainExtensionManager switches on when picking an object
 * loader.
 */
namespace AppDomainExtension.Configuration
{
  using System.Runtime.Serialization;

  [DataContract]
  public enum AppDomainCreationMode
  {
    /// <summary>
    /// Loader selection has no case for Off, so it throws NotSupportedException.
    /// </summary>
    [ EnumMember ()]
    Off,
    [ EnumMember ()]
    SharedAppDomain,
    [ EnumMember ()]
    OneAppDomainPerFdtObject,
    [ EnumMember ()]
    OneAppDomainPerDtm,
  }
}
