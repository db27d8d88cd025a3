namespace AppDomainExtension.Proxy
{
  using System;
  using Fdt.Dtm;

  /// <summary>
  /// Lives in the worker domain next to the DTM and passes the calls of the host domain on to it.
  /// </summary>
  internal sealed class DtmMarshaller : MarshalByRefObject, IDtmRemoteable
  {
    private readonly IDtm _dtm;

    public DtmMarshaller(IDtm dtm)
    {
      this._dtm = dtm;
    }

    public Guid SystemTag
    {
      get { return this._dtm.SystemTag; }
      set { this._dtm.SystemTag = value; }
    }
  }
}
