namespace AppDomainExtension.LifetimeWrapper
{
  using Fdt.Dtm;

  /// <summary>
  /// What the caller of the manager receives for a static function.
  /// </summary>
  internal sealed class StaticFunctionLifetimeWrapper : LifetimeWrapperBase<StaticFunctionProxy>, IStaticFunction
  {
    public StaticFunctionLifetimeWrapper(StaticFunctionProxy proxy)
      : base(proxy, proxy.WrappedMarshaller)
    {
    }
  }
}
