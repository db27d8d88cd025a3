namespace AppDomainExtension
{
  using Fdt.Dtm;

  /// <summary>
  /// Stands for a static function of a worker domain in the host domain.
  /// </summary>
  internal sealed class StaticFunctionProxy : IStaticFunction
  {
    public StaticFunctionProxy(IStaticFunctionRemoteable marshaller)
    {
      this.WrappedMarshaller = marshaller;
    }

    public IStaticFunctionRemoteable WrappedMarshaller { get; private set; }
  }
}
