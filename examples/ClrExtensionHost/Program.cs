using System;
using System.IO;
using AppDomainExtension;
using AppDomainExtension.Configuration;
using Cynorix.ClrExtension;
using Fdt.Deployment;
using Fdt.Dtm;
using Fdt.InteractionManagement.Configuration;

namespace ClrExtensionHost
{
    /// <summary>
    /// Loads the HART DTM's device model through AppDomainExtensionManager in OneAppDomainPerDtm
    /// mode, by its class reference only, and hands it its system tag through the proxy, as a frame
    /// does, reading it back.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The device type of 015's DtmConfiguration.
        /// </summary>
        private static readonly Guid DeviceTypeId = new Guid("33725d86-d1be-4801-a479-c9fbdb73c5e0");

        private static void Main()
        {
            var configuration = new AppDomainExtensionConfiguration { AppDomainCreationMode = AppDomainCreationMode.OneAppDomainPerDtm };
            using (var manager = new AppDomainExtensionManager(configuration, new InteractionManagerConfiguration()))
            {
                var loadingInfo = new DtmObjectLoadingInfo
                {
                    DtmTypeId = DeviceTypeId,
                    DtmRootPath = Path.GetDirectoryName(typeof(Program).Assembly.Location),
                    DtmObjectRef = new DynamicClassReference
                    {
                        Assembly = new AssemblyInfo { AssemblyName = "SolreriaLordaRiaDtm" },
                        ClassName = "Solreria.LordaRia.Dtm.DeviceModel",
                    },
                };
                Console.WriteLine("Loading {0} from {1} into a worker AppDomain", loadingInfo.DtmObjectRef.ClassName, loadingInfo.DtmRootPath);

                IDtm dtm = manager.CreateDtmProxy(loadingInfo);

                var systemTag = Guid.NewGuid();
                dtm.SystemTag = systemTag;

                Console.WriteLine("Proxy in the host domain: {0}", dtm.GetType().FullName);
                Console.WriteLine("System tag read back through the proxy: {0} (set {1})", dtm.SystemTag, systemTag);
            }
        }
    }
}
