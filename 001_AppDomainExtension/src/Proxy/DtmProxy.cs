namespace AppDomainExtension
{
  using System;
  using Fdt.Dtm;

  /// <summary>
  /// Stands for a DTM of a worker domain in the host domain; every call goes to its marshaller.
  /// </summary>
  internal sealed class DtmProxy : IDtm
  {
    public DtmProxy(IDtmRemoteable marshaller)
    {
      this.WrappedMarshaller = marshaller;
    }

    public IDtmRemoteable WrappedMarshaller { get; private set; }

    public Guid SystemTag
    {
      get { return this.WrappedMarshaller.SystemTag; }
      set { this.WrappedMarshaller.SystemTag = value; }
    }
  }
}
