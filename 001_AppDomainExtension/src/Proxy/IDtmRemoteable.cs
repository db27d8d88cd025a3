namespace AppDomainExtension
{
  using System;

  /// <summary>
  /// The calls of a DTM that cross from the host domain to its marshaller in the worker domain.
  /// </summary>
  internal interface IDtmRemoteable
  {
    Guid SystemTag { get; set; }
  }
}
