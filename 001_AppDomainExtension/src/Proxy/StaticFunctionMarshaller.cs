namespace AppDomainExtension.Proxy
{
  using System;
  using Fdt.Dtm;

  /// <summary>
  /// Lives in the worker domain next to the static function and keeps it reachable from the host
  /// domain.
  /// </summary>
  internal sealed class StaticFunctionMarshaller : MarshalByRefObject, IStaticFunctionRemoteable
  {
    private readonly IStaticFunction _staticFunction;

    public StaticFunctionMarshaller(IStaticFunction staticFunction)
    {
      this._staticFunction = staticFunction;
    }
  }
}
