namespace AppDomainExtension.Proxy
{
  using System;
  using Fdt.Dtm;

  /// <summary>
  /// Lives in the worker domain next to the DTM info builder and keeps it reachable from the host
  /// domain.
  /// </summary>
  internal sealed class DtmInfoBuilderMarshaller : MarshalByRefObject, IDtmInfoBuilderRemoteable
  {
    private readonly IDtmInfoBuilder _dtmInfoBuilder;

    public DtmInfoBuilderMarshaller(IDtmInfoBuilder dtmInfoBuilder)
    {
      this._dtmInfoBuilder = dtmInfoBuilder;
    }
  }
}
