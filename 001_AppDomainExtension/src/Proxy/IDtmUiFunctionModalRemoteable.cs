namespace AppDomainExtension
{
  /// <summary>
  /// A modal DTM user interface function as reached through its marshaller.
  /// </summary>
  internal interface IDtmUiFunctionModalRemoteable : IDtmUiFunctionRemoteable
  {
  }
}
