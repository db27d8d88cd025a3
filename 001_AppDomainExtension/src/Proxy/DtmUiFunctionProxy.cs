namespace AppDomainExtension
{
  using System;
  using Fdt.Dtm.Ui;

  /// <summary>
  /// Stands for a DTM user interface function of a worker domain in the host domain. Its id names
  /// it to the manager, which remembers the worker domain the function lives in.
  /// </summary>
  internal class DtmUiFunctionProxy : IDtmUiFunction
  {
    public DtmUiFunctionProxy(IDtmUiFunctionRemoteable marshaller)
    {
      this.Id = Guid.NewGuid();
      this.WrappedMarshaller = marshaller;
    }

    public Guid Id { get; private set; }

    public IDtmUiFunctionRemoteable WrappedMarshaller { get; private set; }
  }
}
