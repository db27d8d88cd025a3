using System;
using System.IO;
using Cynorix.ClrExtension;
using Cynorix.ClrExtension.Common.Exceptions;
using Cynorix.ClrExtension.Common.Messages;
using Cynorix.ClrExtension.Common.Proxy;
using Fdt.Deployment;
using Fdt.Dtm;
using Xunit;

namespace Cynorix.Tests
{
    public class ObjectManagerServiceTests
    {
        [Fact]
        public void ALoadedDtmIsCalledThroughItsReferenceUntilItIsReleased()
        {
            using (var service = new Service())
            {
                service.Handle(new InitializeRequest { SurrogateConfiguration = new SurrogateConfiguration() });
                var classReference = new DynamicClassReference
                {
                    Assembly = new AssemblyInfo { AssemblyName = typeof(TestDtm).Assembly.FullName },
                    ClassName = typeof(TestDtm).FullName,
                };
                var loaded = (LoadDtmResponse)service.Handle(new LoadDtmRequest { LoadingInfo = new DtmObjectLoadingInfo { DtmObjectRef = classReference }, UiCulture = "de-DE" });
                // The call a host proxy makes when the frame subscribes to the DTM's events; calls
                // that return values need WPF (see WpfFactAttribute).
                var connectEvents = new InvokeMethodRequest(loaded.DtmReference, new MethodReference(MethodType.Method, "#ConnectRemoteEvents"), null);

                var called = (InvokeMethodResponse)service.Handle(connectEvents);
                service.Handle(new ReleaseRequest { Target = loaded.DtmReference, ReferenceCount = 1 });

                Assert.Equal(typeof(IDtm).AssemblyQualifiedName, loaded.DtmReference.ImplementedInterface);
                Assert.Equal(Path.GetDirectoryName(typeof(TestDtm).Assembly.Location), loaded.ResolvedDtmRootPath);
                Assert.Null(called.InvokeResult.Exception);
                Assert.Throws<RemoteCallException>(() => service.Handle(connectEvents));
            }
        }

        /// <summary>
        /// Hands requests to the service as its channel would, through the envelope format both ways.
        /// </summary>
        private class Service : ObjectManagerService
        {
            public Service()
                : base(null, null)
            {
            }

            public TransporterResponse Handle(TransporterRequest request)
            {
                return Wire.Send(HandleRequest(Wire.Send(request)));
            }
        }
    }

    /// <summary>
    /// A DTM class the surrogate loads by its DynamicClassReference.
    /// </summary>
    public class TestDtm : IDtm
    {
        public Guid SystemTag { get; set; }
    }
}
