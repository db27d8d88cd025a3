namespace AppDomainExtension
{
  /// <summary>
  /// A DTM user interface function as reached from the host domain through its marshaller.
  /// </summary>
  internal interface IDtmUiFunctionRemoteable
  {
  }
}
