/*
 * Loads the DTM through an InteractionManager for the tests. The DeviceModel is found by a dynamic
 * class reference into the SolreriaLordaRiaDtm assembly, rooted at the test output folder, with a
 * new system tag for each host. Any stored data given is copied into the component. The host then
 * sets itself as the frame application and exposes the component and its DeviceModel to the tests.
 * As the frame it has no UI, and it hands out proxies only for the DTM's own system tag.
 */
using System;
using System.Collections.Generic;
using Cynorix.ClrExtension;
using Fdt.Deployment;
using Fdt.Dtm;
using Fdt.Dtm.Network;
using Fdt.Frame;
using Fdt.Frame.Ui;
using Fdt.InteractionManagement;
using Solreria.LordaRia.Dtm;
using SydaRio.DtmManager.FdtIntegration;

namespace SolreriaLordaRiaDtm.Tests
{
    /// <summary>
    /// Loads the DTM the way a frame does through the Common Component: the device model by its
    /// class reference for the LordaRia device type of the DTM's own configuration, in a frame that
    /// knows the DTM instance itself.
    /// </summary>
    internal class DtmHost : IFrameApplication
    {
        /// <summary>
        /// LoadDtm receives this fixed GUID as the DTM type id.
        /// </summary>
        private static readonly Guid LordaRiaDeviceType = new Guid("{33725d86-d1be-4801-a479-c9fbdb73c5e0}");

        public DtmHost(IDictionary<string, object> storedData = null)
        {
            var manager = new InteractionManager();
            manager.Initialize(false);
            Component = (DtmComponent)manager.LoadDtm(new DtmObjectLoadingInfo
            {
                DtmObjectRef = new DynamicClassReference { Assembly = new AssemblyInfo { AssemblyName = "SolreriaLordaRiaDtm" }, ClassName = typeof(DeviceModel).FullName },
                DtmRootPath = AppDomain.CurrentDomain.BaseDirectory,
                DtmTypeId = LordaRiaDeviceType,
                DtmSystemTag = Guid.NewGuid()
            });
            // When stored data is given, it is added to the loaded component before the frame is
            // attached and the model is read.
            if (storedData != null)
            {
                foreach (var item in storedData)
                {
                    Component.StoredData.Add(item);
                }
            }

            Component.FrameApplication = this;
            // The component's device model is cast to the DTM's own DeviceModel, which gives tests
            // access to its handlers and channels.
            Model = (DeviceModel)Component.DeviceModel;
        }

        public DtmComponent Component { get; private set; }

        public DeviceModel Model { get; private set; }

        public IFrameUi FrameUi
        {
            // The tests run without a frame UI, so null is returned.
            get { return null; }
        }

        public IDtmProxy GetDtmProxy(Guid dtmSystemTag)
        {
            // Answers only for the DTM's own system tag and returns null for any other.
            return dtmSystemTag == Component.RuntimeInformation.DtmSystemTag ? new Proxy(dtmSystemTag) : null;
        }

        /// <summary>
        /// Proxies hold nothing but the tag, so releasing one needs no work.
        /// </summary>
        public void ReleaseDtmProxy(IDtmProxy dtmProxy)
        {
        }

        /// <summary>
        /// A minimal proxy with a fixed "LordaRia" label and no network data.
        /// </summary>
        private class Proxy : IDtmProxy
        {
            public Proxy(Guid dtmSystemTag)
            {
                DtmSystemTag = dtmSystemTag;
            }

            public Guid DtmSystemTag { get; private set; }

            public string DtmSystemGuiLabel
            {
                get { return "LordaRia"; }
            }

            public INetworkData NetworkData
            {
                get { return null; }
            }
        }
    }
}
