namespace AppDomainExtension
{
  /// <summary>
  /// A non-modal DTM user interface function as reached through its marshaller.
  /// </summary>
  internal interface IDtmUiFunctionNonModalRemoteable : IDtmUiFunctionRemoteable
  {
  }
}
