namespace AppDomainExtension
{
  /// <summary>
  /// A static function as reached from the host domain through its marshaller.
  /// </summary>
  internal interface IStaticFunctionRemoteable
  {
  }
}
