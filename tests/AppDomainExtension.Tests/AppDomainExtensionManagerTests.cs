/*
 * Exercises the manager that loads DTM objects into separate application domains. Each test builds
 * a manager from an extension configuration and an interaction-manager configuration, disposes it
 * at the end, and asks it for DTM proxies or UI controls. The LoadingInfo helper points the
 * manager at the TestDtm class in this test assembly.
 */
using System;
using System.IO;
using AppDomainExtension.Configuration;
using Cynorix.ClrExtension;
using Fdt.Deployment;
using Fdt.Dtm;
using Fdt.Dtm.Ui;
using Fdt.InteractionManagement.Configuration;
using Xunit;

namespace AppDomainExtension.Tests
{
    public class AppDomainExtensionManagerTests
    {
        [WpfFact]
        public void OneAppDomainPerDtmLoadsTheDtmIntoAWorkerDomainAndCallsItThroughTheProxy()
        {
            // With one domain per DTM, the object handed back is expected to be a proxy rather
            // than the TestDtm instance itself, which the IsNotType check below relies on.
            var configuration = new AppDomainExtensionConfiguration { AppDomainCreationMode = AppDomainCreationMode.OneAppDomainPerDtm };
            using (var manager = new AppDomainExtensionManager(configuration, new InteractionManagerConfiguration()))
            {
                // The root path is the folder that holds TestDtm's assembly, and the loading info
                // names that assembly.
                var dtmRootPath = Path.GetDirectoryName(typeof(TestDtm).Assembly.Location);
                var tag = Guid.NewGuid();

                IDtm dtm = manager.CreateDtmProxy(LoadingInfo(dtmRootPath));
                // Writing SystemTag and then reading it back through the proxy shows that both
                // calls reach the loaded object; a fresh Guid keeps the check from passing on a
                // default value.
                dtm.SystemTag = tag;

                Assert.IsNotType<TestDtm>(dtm);
                Assert.Equal(tag, dtm.SystemTag);
            }
        }

        [Fact]
        public void OffModeRefusesToLoad()
        {
            // A configuration with no creation mode set is expected to refuse loading with
            // NotSupportedException.
            using (var manager = new AppDomainExtensionManager(new AppDomainExtensionConfiguration(), new InteractionManagerConfiguration()))
            {
                Assert.Throws<NotSupportedException>(() => manager.CreateDtmProxy(LoadingInfo(".")));
            }
        }

        [Fact]
        public void OnlyUiFunctionsOfTheManagerGetAControlWindow()
        {
            var configuration = new AppDomainExtensionConfiguration { AppDomainCreationMode = AppDomainCreationMode.SharedAppDomain };
            using (var manager = new AppDomainExtensionManager(configuration, new InteractionManagerConfiguration()))
            {
                // ForeignUiFunction was never handed out by this manager, so both creating and
                // closing its control are expected to be rejected with ArgumentException.
                Assert.Throws<ArgumentException>(() => manager.CreateDtmUiFunctionControl(new ForeignUiFunction()));
                Assert.Throws<ArgumentException>(() => manager.CloseDtmUiFunctionControl(new ForeignUiFunction()));
            }
        }

        /// <summary>
        /// Builds loading info that names TestDtm by its assembly full name and its full class
        /// name, with the caller's root path.
        /// </summary>
        private static DtmObjectLoadingInfo LoadingInfo(string dtmRootPath)
        {
            var classReference = new DynamicClassReference
            {
                Assembly = new AssemblyInfo { AssemblyName = typeof(TestDtm).Assembly.FullName },
                ClassName = typeof(TestDtm).FullName,
            };
            return new DtmObjectLoadingInfo { DtmRootPath = dtmRootPath, DtmObjectRef = classReference };
        }

        /// <summary>
        /// A UI control function made outside the manager; only its origin matters to the test, and
        /// its CreateControl just returns null.
        /// </summary>
        private class ForeignUiFunction : IDtmUiControlFunction
        {
            public object CreateControl()
            {
                return null;
            }
        }
    }
}
