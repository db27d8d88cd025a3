// Stand-in for the OEM FDT container runtime's implementation of IDTMList: the DTM instances of a
// project, kept in memory. To its FDT 2 DTMs it is the frame application: it hands them proxies of
// the running FDT 2 DTMs by system tag, and it creates them through the Common Component's
// interaction manager.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;
using Fdt.Dtm;
using Fdt.Frame;
using Fdt.Frame.ImportExport;
using Fdt.Frame.Ui;
using Fdt.InteractionManagement;
using OEMFDTContainer.Runtime.DTMCatalogData;
using OEMFDTContainer.Runtime.Exceptions;

namespace OEMFDTContainer.Runtime.Impl
{
    internal class DTMList : IDTMList, IFrameApplication
    {
        private readonly List<DTMListItem> _items = new List<DTMListItem>();
        private readonly DTMListEvents _events = new DTMListEvents();
        private InteractionManager _interactionManager;

        public Func<string, bool> IsInTopology { get; set; }

        /// <summary>The user of the project, whom the DTMs are configured for.</summary>
        internal UserInformation UserInfo { get; set; }

        /// <summary>The runtime's DTM catalogue, opened on the first import; its entries give an imported DTM its type.</summary>
        internal Lazy<IDTMCatalog> Catalog { get; set; }

        /// <summary>The Common Component's interaction manager that loads the FDT 2 DTMs, made on first use.</summary>
        internal InteractionManager InteractionManager
        {
            get
            {
                if (_interactionManager == null)
                {
                    _interactionManager = new InteractionManager();
                    _interactionManager.Initialize(true);
                }
                return _interactionManager;
            }
        }

        public IFrameUi FrameUi
        {
            get { return null; }
        }

        /// <summary>
        /// The proxy of the running FDT 2 DTM with that system tag, or null.
        /// </summary>
        public IDtmProxy GetDtmProxy(Guid dtmSystemTag)
        {
            DTMListItem item = Find(dtmSystemTag.ToString());
            return item == null ? null : item.RunningProxy as Fdt2DTMProxy;
        }

        public void ReleaseDtmProxy(IDtmProxy dtmProxy)
        {
        }

        public IDTMListItem this[string dtmId]
        {
            get { return Find(dtmId); }
        }

        public DTMListEvents Events
        {
            get { return _events; }
        }

        public bool IsMemoryOptimizationEnabled { get; set; }

        public int Count()
        {
            return _items.Count;
        }

        public IDTMListItem AddDtm(TypeInfoProvider dtmTypeInfo)
        {
            if (dtmTypeInfo == null)
            {
                throw new ArgumentNullException("dtmTypeInfo");
            }
            return Add(Guid.NewGuid().ToString(), UniqueTag(dtmTypeInfo.Name), dtmTypeInfo);
        }

        public IDTMListItem ImportDTM(DtmNode dtmNode)
        {
            return ImportDTM(dtmNode, true);
        }

        /// <summary>
        /// An FDT 1.2 node gives its DTM through the DTM information XML: the first "progId" and
        /// "name" attributes found in it. An installed DTM has the type of its ProgId's catalogue
        /// entry, one that is not installed is a device. The system tag is kept when asked and still free.
        /// </summary>
        internal DTMListItem ImportDTM(DtmNode dtmNode, bool keepSystemTag)
        {
            var fdt1Node = dtmNode as Fdt1DtmNode;
            if (fdt1Node == null || string.IsNullOrEmpty(fdt1Node.DtmInfoXml))
            {
                throw new RuntimeFrameException("Only FDT 1.2 DTM nodes with DTM information can be imported.");
            }
            XElement dtmInfo = XElement.Parse(fdt1Node.DtmInfoXml);
            string progId = AttributeValue(dtmInfo, "progId");
            DeviceTypeInfoEntry installed = string.IsNullOrEmpty(progId) ? null : Catalog.Value.DeviceTypeQuery(null, null).FirstOrDefault(t => t.DTM.ProgId == progId);
            var typeInfo = new Fdt12xTypeInfoProvider
            {
                DtmProgId = progId,
                Name = AttributeValue(dtmInfo, "name") ?? dtmNode.DtmSystemGuiLabel,
                DTMType = installed == null ? DtmCategory.Device : installed.DTMType,
                XmlDeviceTypeInfo = fdt1Node.DtmInfoXml
            };
            string dtmId = keepSystemTag && dtmNode.DtmSystemTag != Guid.Empty && Find(dtmNode.DtmSystemTag.ToString()) == null
                ? dtmNode.DtmSystemTag.ToString()
                : Guid.NewGuid().ToString();
            DTMListItem item = Add(dtmId, UniqueTag(dtmNode.DtmSystemGuiLabel ?? typeInfo.Name), typeInfo);
            item.Dataset = fdt1Node.Dataset;
            return item;
        }

        public void RemoveDTM(string dtmId, bool forced)
        {
            DTMListItem item = Find(dtmId);
            if (item == null)
            {
                throw new DTMException(dtmId, "The DTM is not in the project.");
            }
            if (!forced && IsInTopology != null && IsInTopology(dtmId))
            {
                throw new DTMException(dtmId, "The DTM is still in the topology.");
            }
            item.CloseProxy();
            _items.Remove(item);
            _events.OnDTMChanged(this, dtmId);
        }

        public void DisposeDTM(string dtmId, bool forced, bool callPrepareToRelease)
        {
            DTMListItem item = Find(dtmId);
            if (item == null)
            {
                throw new DTMException(dtmId, "The DTM is not in the project.");
            }
            item.CloseProxy();
        }

        public void DisposeAllDTMs(bool forced)
        {
            _items.ForEach(i => i.CloseProxy());
        }

        public ReadOnlyCollection<IDTMListItem> GetRunningItems()
        {
            return _items.Where(i => i.IsRunning).Cast<IDTMListItem>().ToList().AsReadOnly();
        }

        public IEnumerator<IDTMListItem> GetEnumerator()
        {
            return _items.Cast<IDTMListItem>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal IEnumerable<DTMListItem> Items
        {
            get { return _items; }
        }

        internal DTMListItem Add(string dtmId, string tag, TypeInfoProvider typeInfo)
        {
            DTMListItem item = typeInfo is Fdt2TypeInfoProvider ? new Fdt2DTMListItem(this, dtmId, tag, typeInfo) : new DTMListItem(this, dtmId, tag, typeInfo);
            _items.Add(item);
            _events.OnDTMChanged(this, dtmId);
            return item;
        }

        internal DTMListItem Find(string dtmId)
        {
            return _items.FirstOrDefault(i => string.Equals(i.DTMID, dtmId, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The name itself while free, else the name with the first free number: "HART 2".</summary>
        private string UniqueTag(string name)
        {
            string tag = name;
            for (int number = 2; _items.Any(i => i.TAG == tag); number++)
            {
                tag = name + " " + number;
            }
            return tag;
        }

        private static string AttributeValue(XElement element, string localName)
        {
            XAttribute attribute = element.DescendantsAndSelf().Attributes().FirstOrDefault(a => a.Name.LocalName == localName);
            return attribute == null ? null : attribute.Value;
        }
    }
}
