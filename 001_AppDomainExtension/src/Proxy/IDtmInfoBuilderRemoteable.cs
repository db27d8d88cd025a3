namespace AppDomainExtension
{
  /// <summary>
  /// A DTM info builder as reached from the host domain through its marshaller.
  /// </summary>
  internal interface IDtmInfoBuilderRemoteable
  {
  }
}
