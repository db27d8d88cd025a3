/*
 * Extension methods on the DTM catalog that pick communication DTMs for a network type, match a
 * device's identification against catalog entries, and save the catalog to the VV3 database.
 * Choosing DTMs for a network takes two steps. GetAssociatedDeviceTypes queries protocols and
 * keeps the matching communication DTMs. GetAvailableDeviceTypes then keeps those whose catalog
 * position is marked available for the current station. Identification matching has three
 * variants: catalog matching with a bus-category fallback, a merge of identification entries with
 * device types read from FDT XML, and a plain wrapper around the catalog's own matching. The only
 * shared state is the protocol ID list, loaded once from the network type table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OEMFDTContainer.Runtime;
using System.Globalization;
using System.Reflection;
using OEMFDTContainer.Runtime.DTMCatalogData;
using System.Xml;
using GaltaVia.FrameStorageService;
using GaltaVia.FrameUtil;
using GaltaVia.FrameInterface;
using VV3DataSetTableAdapters = GaltaVia.FrameStorageService.VV3DataSetTableAdapters;

namespace GaltaVia.FrameFccExtension.Impl
{
    public static class FccExtensionInterface
    {
        /// <summary>
        /// Liste von agegebenen ProtokolID im Anforderung-list
        /// </summary>
        private static readonly List<String> m_supportProtocolIDS;

        /// <summary>
        /// Runs once, on first use of the class, so network types added to the database later are
        /// not seen until the process restarts. If the table read throws here, it surfaces as a
        /// TypeInitializationException on every later call into the class.
        /// </summary>
        static FccExtensionInterface()
        {
            // Keeps only RequiredProtocolID from every network type row; the "Other Communication"
            // branch of GetAssociatedDeviceTypes uses the list to exclude those protocols.
            m_supportProtocolIDS = new VV3DataSetTableAdapters.NetworkTypeTableAdapter().GetData().AsEnumerable()
                                                .Select(networkType => networkType.RequiredProtocolID).ToList();
        }

        public static DeviceTypeInfoEntry GetDeviceTypeByName(this IDTMCatalog DTMCatalog, string deviceTypeName)
        {
            // The trailing "%" turns the LIKE into a prefix match, and single quotes are doubled
            // so the name stays inside the literal. For example, "Ab'c" becomes the query Name
            // LIKE 'Ab''c%'.
            deviceTypeName += "%";
            string query = @"Name LIKE '" + deviceTypeName.Replace("'", "''") + "'";

            DeviceTypeInfoEntry[] deviceTypes = DTMCatalog.DeviceTypeQuery(query, string.Empty);
            // Returns null when nothing matches. When several names share the prefix, the first in
            // the catalog's unsorted result wins.
            if (deviceTypes.Length == 0)
            {
                return null;
            }
            return deviceTypes[0];

        }


        internal static object GetInstanceField(object instance, string fieldName)
        {
            // Static and NonPublic are included so private and static fields can be read too. The
            // field must exist on the runtime type, because GetField returns null when the name is
            // not found.
            BindingFlags bindFlags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo fi = instance.GetType().GetField(fieldName, bindFlags);
            return fi.GetValue(instance);
        }

        internal static object GetInstanceGetProperty(object instance, string propertyName)
        {
            // Reads any property, public or not, through its getter; the property must exist on
            // the runtime type and take no index.
            BindingFlags bindFlags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetProperty;
            PropertyInfo pi = instance.GetType().GetProperty(propertyName, bindFlags);
            return pi.GetValue(instance, null);
        }

        #region Catalogue

        public static List<DeviceTypeInfoEntry> GetAvailableDeviceTypes(this IDTMCatalog DTMCatalog, List<DeviceTypeInfoEntry> deviceTypes)
        {
            // Both queries use empty filters, so every DTM in the catalog is enumerated to build
            // the position numbering below.
            var dtms = DTMCatalog.DTMTypeQuery(String.Empty, String.Empty);
            // Availability rows are scoped to the current station by comparing CatalogID with
            // AppContants.EnvironmentStationID.
            List<int> availableDeviceIDs = new VV3DataSetTableAdapters.DeviceAvailableTableAdapter().GetData().AsEnumerable().Where(
                    deviceAvailable => deviceAvailable.CatalogID == AppContants.EnvironmentStationID).Select(deviceAvailable => deviceAvailable.DeviceTypeID).ToList();

            List<DeviceTypeInfoEntry> dts = new List<DeviceTypeInfoEntry>();
            // The order of this flattening defines the numeric IDs. For example, DTM A with types
            // X and Y followed by DTM B with type Z gives X=0, Y=1, Z=2.
            foreach (var dtm in dtms)
            {
                foreach (var dt in dtm.DeviceTypes)
                {
                    dts.Add(dt);
                }
            }
            List<DeviceItem> deviceItems = new List<DeviceItem>();
            int itemID = 0;
            // ID is the running position in the flattened list, so an availability row refers to a
            // device type by its catalog enumeration order, not by a stored key.
            deviceItems = dts.Select(DeviceType => new DeviceItem()
            {
                ID = (itemID++).ToString(),
                Name = DeviceType.Name.ToString(),
                Vendor = DeviceType.Vendor.Name.ToString(),
                Version = DeviceType.Version.ToString(),
                Date = string.IsNullOrEmpty(DeviceType.Date.ToString()) ? CatalogueNodeUtil.GetDllLastWriteDate(CatalogueNodeUtil.ComponentPath(DeviceType.DTM)) : DeviceType.Date,
                DTMVersion = DeviceType.DTM.Version.ToString(),
                DTMBuildDate = string.IsNullOrEmpty(DeviceType.Date.ToString()) ? CatalogueNodeUtil.GetDllLastWriteDate(CatalogueNodeUtil.ComponentPath(DeviceType.DTM)) : DeviceType.Date,
                Available = false,
                FileDll = CatalogueNodeUtil.ComponentPath(DeviceType.DTM)
            }).ToList();


            List<DeviceTypeInfoEntry> result = new List<DeviceTypeInfoEntry>();
            foreach (var deviceType in deviceTypes)
            {
                // Device types are matched on Name plus Version, and Find takes the first hit, so
                // duplicates resolve to the lowest position. Continuing the example, if Z is
                // passed in, its ID "2" is parsed and kept only if 2 is in availableDeviceIDs.
                int id = int.Parse(deviceItems.Find(x => (x.Name == deviceType.Name.ToString() && x.Version == deviceType.Version.ToString())).ID);
                if (availableDeviceIDs.Contains(id))
                    result.Add(deviceType);
            }
            return result;
        }

        /// <summary>
        /// Return a list of communication DTMs from Catalog filtering the associated availble protocol of network.
        /// </summary>
        /// <param name="DTMCatalog">DtmCatalog Get from the FDT-Loader</param>
        /// <param name="networkType">User selected NetworkType</param>
        /// <returns>List of communication DeviceType DTMs_fittings for User selection</returns>
        public static List<DeviceTypeInfoEntry> GetAssociatedAvailableDeviceTypes(this IDTMCatalog DTMCatalog,NetworkType networkType)
        {
            // Filters by protocol first, then by station availability, so the result is a subset
            // of the communication DTMs for this network.
            List<DeviceTypeInfoEntry> selectedCommunicationDTMs = GetAssociatedDeviceTypes(DTMCatalog, networkType);
            return GetAvailableDeviceTypes(DTMCatalog, selectedCommunicationDTMs);
        }

        public static List<DeviceTypeInfoEntry> GetAssociatedDeviceTypes(this IDTMCatalog DTMCatalog, NetworkType networkType)
        {

            //Filter network data from Database whether belonging to Other Communication group (this case network support all protocols for network)
            string query = null;
            // The network type name picks one of three filters. "Other Communication" excludes
            // every protocol that some network type requires, "DCS Communication" uses one fixed
            // protocol, and any other name uses the network's own required protocol.
            if (networkType.NetworkTypeName == "Other Communication")
            {
                StringBuilder subQuery = new StringBuilder("");
                foreach (string protocol in m_supportProtocolIDS)
                {
                    Guid temp;
                    // Rows whose RequiredProtocolID is not a GUID are left out of the exclusion
                    // filter.
                    if (Guid.TryParse(protocol, out temp))
                        subQuery.Append(string.Format(@"ProtocolID <> '{0}' and ", protocol.ToLower())); //FDT中是小写，而Database中是大写
                }
                // Removes the trailing "and " left by the last append. For example, GUIDs a and b
                // give "ProtocolID <> 'a' and ProtocolID <> 'b' ".
                subQuery.Remove(subQuery.Length - 4, 4);
                query = subQuery.ToString();
            }
            else if (networkType.NetworkTypeName == "DCS Communication")
            {
                //DCS must filter DCS-DTMs from communication group
                query = @" ProtocolID='" + "036D1498-387B-11D4-86E1-00E0987270B9".ToLower() + @"' ";
            }
            else
            {
                // Lowercased in the same way as the other branches, so it matches the catalog's
                // protocol IDs.
                query = @" ProtocolID='" + networkType.RequiredProtocolID.ToLower() + @"' ";
            }

            // Each returned protocol entry brings its supporting device types. A device type that
            // supports several matching protocols is added once per protocol, because no
            // de-duplication follows.
            ProtocolEntry[] protocolEntryList = DTMCatalog.ProtocolQuery(query, null);

            List<DeviceTypeInfoEntry> selectedCommunicationDTMs = new List<DeviceTypeInfoEntry>();

            // Both branches keep only device types whose type is "CommunicationDTM", compared
            // ignoring case. The DCS branch also requires both DCS ProgId checks to pass, while
            // the other branch rejects any DCS DTM.
            if (networkType.NetworkTypeName == "DCS Communication")
            {
                /**********Filtering dcs communication DTMs from DCS Communication Group********/
                foreach (ProtocolEntry protocol in protocolEntryList)
                {
                    selectedCommunicationDTMs.AddRange(protocol.DevicesSupportingProtocol.
                        Where(deviceType => string.Compare(deviceType.Type.Type, "CommunicationDTM", StringComparison.OrdinalIgnoreCase) == 0 //select CommunicationDTMs
                            && DTMProgIDConstants.IS_DCS_DTM(deviceType.DTM.ProgId) && DTMProgIDConstants.IS_DCS_Enable(deviceType.DTM.ProgId)).ToList());//select dcs communication DTMs
                }
            }
            else
            {
                foreach (ProtocolEntry protocol in protocolEntryList)
                {
                    selectedCommunicationDTMs.AddRange(protocol.DevicesSupportingProtocol.
                        Where(deviceType => string.Compare(deviceType.Type.Type, "CommunicationDTM", StringComparison.OrdinalIgnoreCase) == 0 //select CommunicationDTMs
                            && !DTMProgIDConstants.IS_DCS_DTM(deviceType.DTM.ProgId)).ToList());//select none-dcs communication DTMs
                }
            }
            return selectedCommunicationDTMs;
        }
        #endregion
        #region Device behaviour that are used in Network Editor plug in



        //Fdt1.2
        public static List<CatalogDeviceIdentificationMatchInfo> DeviceTypesMatchingDeviceIdentQuery1(this IDTMCatalog DTMCatalog, GeneralDeviceIdentificationInfo generalDeviceIdentificationInfo)
        {
            // The true flag selects the FDT 1.2 style of matching. Each result is read as
            // Fdt1MatchingDeviceResult, and results without a catalog identification entry are
            // skipped.
            var deviceIdentificationResults = DTMCatalog.DeviceTypesMatchingDeviceIdentQuery(generalDeviceIdentificationInfo, true);
            List<CatalogDeviceIdentificationMatchInfo> deviceTypeIdents = new List<CatalogDeviceIdentificationMatchInfo>();
            foreach (var result in deviceIdentificationResults)
            {
                DeviceIdentificationEntry deviceIdentificationEntry = (result as Fdt1MatchingDeviceResult).IdentificationFromCatalog;
                if (deviceIdentificationEntry != null)
                {
                    deviceTypeIdents.Add(new CatalogDeviceIdentificationMatchInfo(generalDeviceIdentificationInfo, deviceIdentificationEntry.DeviceTypes, deviceIdentificationEntry.ManufacturerId, deviceIdentificationEntry.DeviceTypeId, deviceIdentificationEntry.BusProtocol));
                }
            }

            //查不到的处理：获取catalog中所有的devicedtm的信息（原始的信息FDTXml），然后查看其中的busCategory，总线类型是否与设备网中的总线类型一样
            if (deviceTypeIdents.Count == 0)
            {
                // The fallback runs only when the catalog matching found nothing. It scans every
                // device DTM, sorted by Name.
                string query = @" Type='DeviceDTM' ";

                DeviceTypeInfoEntry[] deviceTypes = DTMCatalog.DeviceTypeQuery(query, "Name");

                // A single XmlDocument is reused across the loop, and each LoadXml replaces its
                // content. With the resolver set to null, no external resources are fetched while
                // parsing.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null; 
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                // The "fdt" prefix must be bound to this schema namespace for the XPath queries on
                // DtmDeviceType to find nodes.
                nsmgr.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");

                foreach (var deviceType in deviceTypes)
                {
                    // Identifiers default to "not applicable" with an empty value and are replaced
                    // only by non-empty XML attributes.
                    IdentAttribute deviceTypeId = new SimpleIdentAttribute("not applicable", string.Empty);
                    IdentAttribute manufacturerId = new SimpleIdentAttribute("not applicable", string.Empty);
                    xmlDoc.LoadXml(deviceType.FDTXml);
                    XmlNode node = xmlDoc.SelectSingleNode("fdt:DtmDeviceType", nsmgr);
                    if (node != null)
                    {
                        XmlAttribute hexStringAttribute = node.Attributes["deviceTypeId"];
                        if (hexStringAttribute != null && !string.IsNullOrEmpty(hexStringAttribute.Value))
                        {
                            deviceTypeId = new SimpleIdentAttribute("Device Type Code", hexStringAttribute.Value);
                        }
                        hexStringAttribute = node.Attributes["manufacturerId"];
                        if (hexStringAttribute != null && !string.IsNullOrEmpty(hexStringAttribute.Value))
                        {
                            manufacturerId = new SimpleIdentAttribute("Manufacturer Identification Code", hexStringAttribute.Value);
                        }
                    }
                    IdentAttribute busProtocol = new SimpleIdentAttribute("not applicable", string.Empty);
                    // SelectSingleNode returns only the first BusCategory, so a DTM listing
                    // several bus categories is judged by the first one alone.
                    node = xmlDoc.SelectSingleNode(@"//fdt:DtmDeviceType/fdt:BusCategories/fdt:BusCategory", nsmgr);
                    if (node != null)
                    {
                        XmlAttribute busCategoryAttribute = node.Attributes["busCategory"];
                        // The match is an exact, case-sensitive string comparison between
                        // busCategory and the device's ProtocolID value.
                        if (busCategoryAttribute != null && !string.IsNullOrEmpty(busCategoryAttribute.Value) && generalDeviceIdentificationInfo.ProtocolID.Value == busCategoryAttribute.Value)
                        {
                            // A fallback match uses the network-side IdBusProtocoll as its bus
                            // protocol, since the catalog supplied none.
                            deviceTypeIdents.Add(new CatalogDeviceIdentificationMatchInfo(generalDeviceIdentificationInfo, deviceType, manufacturerId, deviceTypeId, generalDeviceIdentificationInfo.IdBusProtocoll));
                        }
                    }
                }
            }

            return deviceTypeIdents;
        }

        
        //Fdt2
        public static List<CatalogDeviceIdentificationMatchInfo> DeviceTypesMatchingDeviceIdentQuery(this IDTMCatalog DTMCatalog, GeneralDeviceIdentificationInfo generalDeviceIdentificationInfo)
        {
            //这样的函数返回能够匹配的所有组合信息
            List<CatalogDeviceIdentificationMatchInfo> resultList = new List<CatalogDeviceIdentificationMatchInfo>();
            try
            {
                // Keyed by the FDTXml text, so entries that share one device type description
                // collapse into a single match.
                Dictionary<string, CatalogDeviceIdentificationMatchInfo> fdtXml2MatchInfoDic = new Dictionary<string, CatalogDeviceIdentificationMatchInfo>();

                //首先所有和设备网中所指定的协议一致的，进行本文匹配
                string query = string.Format(CultureInfo.InvariantCulture,
                    "ProtocolID = Convert('{0}', System.Guid)", generalDeviceIdentificationInfo.ProtocolID.Value);
                // Convert(..., System.Guid) makes the filter compare ProtocolID as a GUID rather
                // than as text, so the value's letter case does not matter here.
                DeviceIdentificationEntry[] deviceIdentificationEntry = DTMCatalog.DeviceIdentificationQuery(query, string.Empty);

                //查找没有对应的devicetype的信息
                query = @" Type='DeviceDTM' ";
                DeviceTypeInfoEntry[] deviceTypes = DTMCatalog.DeviceTypeQuery(query, "Name");

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                nsmgr.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");

                foreach (var entry in deviceIdentificationEntry)
                {
                    IdentAttribute deviceTypeId = entry.DeviceTypeId;
                    IdentAttribute manufacturerId = entry.ManufacturerId;
                    IdentAttribute busProtocol = entry.BusProtocol;
                    // An empty, non-regex bus protocol is replaced by the device's IdBusProtocoll,
                    // so the match carries a bus protocol value.
                    if (busProtocol is RegExpIdentAttribute == false && string.IsNullOrEmpty(busProtocol.Value))
                        busProtocol = generalDeviceIdentificationInfo.IdBusProtocoll;
                    if (string.IsNullOrEmpty(entry.DeviceTypes.FDTXml) == false)
                    {
                        xmlDoc.LoadXml(entry.DeviceTypes.FDTXml);
                        XmlNode node = xmlDoc.SelectSingleNode("fdt:DtmDeviceType", nsmgr);
                        if (node != null)
                        {
                            XmlAttribute hexStringAttribute = node.Attributes["deviceTypeId"];
                            // Regex identifiers are kept as patterns. Only plain identifiers take
                            // their value from the device type's XML.
                            if (hexStringAttribute != null && !string.IsNullOrEmpty(hexStringAttribute.Value) && (deviceTypeId is RegExpIdentAttribute == false))
                            {
                                deviceTypeId.Value = hexStringAttribute.Value;
                            }

                            hexStringAttribute = node.Attributes["manufacturerId"];
                            if (hexStringAttribute != null && !string.IsNullOrEmpty(hexStringAttribute.Value) && (manufacturerId is RegExpIdentAttribute == false))
                            {
                                manufacturerId.Value = hexStringAttribute.Value;
                            }
                        }
                        CatalogDeviceIdentificationMatchInfo matchInfo = new CatalogDeviceIdentificationMatchInfo(generalDeviceIdentificationInfo, entry, manufacturerId, deviceTypeId, busProtocol);
                        CatalogDeviceIdentificationMatchInfo existMatchInfo = null;
                        fdtXml2MatchInfoDic.TryGetValue(entry.DeviceTypes.FDTXml, out existMatchInfo);
                        // For duplicate FDTXml keys, the match with the smaller MatchingLevel
                        // value is kept. The first entry for a key is always stored.
                        if (existMatchInfo == null || matchInfo.MatchingLevel < existMatchInfo.MatchingLevel)
                            fdtXml2MatchInfoDic[entry.DeviceTypes.FDTXml] = matchInfo; //如果没有存在者，则直接加入；如果存在着，仅仅在match level比较高的情况下加入
                    }
                    else
                    {
                        //没有FDT的信息，那么就是说总线协议一致，但是设备类型号或者是厂商的ID不一致，但是希望能够提示用户
                        resultList.Add(new CatalogDeviceIdentificationMatchInfo(generalDeviceIdentificationInfo, entry, manufacturerId, deviceTypeId, busProtocol));
                    }
                }

                //从Catalogue的DeviceTypes进行先判断
                foreach (var deviceType in deviceTypes)
                {
                    if (deviceType.RequiredProtocols != null)
                    {
                        // The comparison uppercases the catalog GUID but not the device value, so
                        // ProtocolID.Value must already be uppercase to match. Device types
                        // already reached through identification entries are skipped by their
                        // FDTXml key.
                        if (Array.Exists(deviceType.RequiredProtocols, p => p.ProtocolId.ToString().ToUpper() == generalDeviceIdentificationInfo.ProtocolID.Value) == true && !fdtXml2MatchInfoDic.ContainsKey(deviceType.FDTXml))
                        {
                            IdentAttribute deviceTypeId = new SimpleIdentAttribute("not applicable", string.Empty);
                            IdentAttribute manufacturerId = new SimpleIdentAttribute("not applicable", string.Empty);
                            xmlDoc.LoadXml(deviceType.FDTXml);
                            XmlNode node = xmlDoc.SelectSingleNode("fdt:DtmDeviceType", nsmgr);
                            if (node != null)
                            {
                                XmlAttribute hexStringAttribute = node.Attributes["deviceTypeId"];
                                if (hexStringAttribute != null && !string.IsNullOrEmpty(hexStringAttribute.Value))
                                {
                                    deviceTypeId = new SimpleIdentAttribute("Device Type Code", hexStringAttribute.Value);
                                }
                                hexStringAttribute = node.Attributes["manufacturerId"];
                                if (hexStringAttribute != null && !string.IsNullOrEmpty(hexStringAttribute.Value))
                                {
                                    manufacturerId = new SimpleIdentAttribute("Manufacturer Identification Code", hexStringAttribute.Value);
                                }
                            }
                            // Matches found this way use the network-side IdBusProtocoll, as in
                            // the FDT 1.2 fallback.
                            resultList.Add(new CatalogDeviceIdentificationMatchInfo(generalDeviceIdentificationInfo, deviceType, manufacturerId, deviceTypeId, generalDeviceIdentificationInfo.IdBusProtocoll));
                        }
                    }
                }
                // The merged dictionary matches are appended after the direct entries and the
                // device-type matches. The Sort below then orders everything with
                // CatalogDeviceIdentificationMatchInfo's own comparison.
                resultList.AddRange(fdtXml2MatchInfoDic.Values);
                resultList.Sort();
                return resultList;
            }
            catch (Exception)
            {
            }
            // Reached only after an exception, so the list holds whatever was added before the
            // failure and is not sorted.
            return resultList;

        }

        public static List<CatalogDeviceIdentificationMatchInfo> DeviceTypesMatchingDeviceIdentQueryFDT2(this IDTMCatalog DTMCatalog, GeneralDeviceIdentificationInfo generalDeviceIdentificationInfo)
        {
            // The false flag selects FDT 2 matching. Every result is read as
            // Fdt2MatchingDeviceResult and wrapped as it is, with no fallback and no filtering.
            var deviceIdentificationEntry = DTMCatalog.DeviceTypesMatchingDeviceIdentQuery(generalDeviceIdentificationInfo, false);
            List<CatalogDeviceIdentificationMatchInfo> ret = new List<CatalogDeviceIdentificationMatchInfo>();
            foreach (var result in deviceIdentificationEntry)
            {
                DeviceIdentificationEntry entry = (result as Fdt2MatchingDeviceResult).DeviceIdentificationEntry;
                ret.Add(new CatalogDeviceIdentificationMatchInfo(generalDeviceIdentificationInfo, entry.DeviceTypes, entry.ManufacturerId, entry.DeviceTypeId, entry.BusProtocol));
            }
            return ret;
        }


        #endregion

        /// <summary>
        /// Save catalog to VV3
        /// </summary>
        /// <param name="DTMCatalog">catalog data to be saved</param>
        public static void SaveToVV3(this IDTMCatalog DTMCatalog)
        {
            var dtmCatalogTA = new VV3DataSetTableAdapters.DTMCatalogTableAdapter();
            // Works as an upsert: the station's row is updated, and if no row was affected, a new
            // row is inserted with the same data.
            if (dtmCatalogTA.Update(DTMCatalog.DTMCatalogData, AppContants.EnvironmentStationID) == 0)
            {
                dtmCatalogTA.Insert(AppContants.EnvironmentStationID, DTMCatalog.DTMCatalogData);
            }
            // The catalog's own Save runs after the database write, whichever of update or insert
            // was used.
            DTMCatalog.Save();
        }

        /// <summary>
        /// Get available device type id
        /// </summary>
        public static List<int> GetAvailableDeviceTypes()
        {
            //Get available device id.
            return new VV3DataSetTableAdapters.DeviceAvailableTableAdapter().GetData().AsEnumerable().Where(
                deviceAvailable => deviceAvailable.CatalogID == AppContants.EnvironmentStationID).Select(deviceAvailable => deviceAvailable.DeviceTypeID).ToList();
        }

    }
}
