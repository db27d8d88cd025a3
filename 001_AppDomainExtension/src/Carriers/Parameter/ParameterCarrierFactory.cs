namespace AppDomainExtension.Carriers.Parameter
{
  /// <summary>
  /// Creates <see cref="ParameterCarrier{T}"/> instances; a null value gets no carrier.
  /// </summary>
  internal static class ParameterCarrierFactory
  {
    public static ParameterCarrier<T> Create<T>(T value)
      where T : class
    {
      return value == null ? null : new ParameterCarrier<T>(value);
    }
  }
}
