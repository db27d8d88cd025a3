// Stand-in for the OEM FDT container runtime's implementation of IDTMCatalog: the installed DTMs
// and their device types, read from the catalogue file, queried with DataTable filter and sort
// expressions. The file holds <DTMCatalog><DTM progId version rootPath deviceModel><DeviceType id
// name version vendor type category date protocolId manufacturerId deviceTypeId>FDT XML
// </DeviceType></DTM></DTMCatalog>. An FDT 1.2 DTM has a progId; an FDT 2 DTM has none but its
// device model class ("class, assembly") and the id of each device type.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Fdt;
using Fdt.Dtm;
using OEMFDTContainer.Runtime.DTMCatalogData;

namespace OEMFDTContainer.Runtime.Impl
{
    internal class DTMCatalog : IDTMCatalog
    {
        private readonly string _fileName;
        private readonly DataAccessModeEnum _dataAccessMode;
        private readonly List<DeviceTypeInfoEntry> _deviceTypes = new List<DeviceTypeInfoEntry>();
        private readonly List<DeviceIdentificationEntry> _identifications = new List<DeviceIdentificationEntry>();
        private readonly DataTable _deviceTypeTable = new DataTable("DeviceTypes");
        private XElement _document;

        public DTMCatalog(string fileName, DataAccessModeEnum dataAccessMode)
        {
            _fileName = fileName;
            _dataAccessMode = dataAccessMode;
            _deviceTypeTable.Columns.Add("Index", typeof(int));
            _deviceTypeTable.Columns.Add("Name", typeof(string));
            _deviceTypeTable.Columns.Add("Version", typeof(string));
            _deviceTypeTable.Columns.Add("Vendor", typeof(string));
            _deviceTypeTable.Columns.Add("Type", typeof(string));
            _deviceTypeTable.Columns.Add("ProgId", typeof(string));
            _deviceTypeTable.Columns.Add("ProtocolID", typeof(Guid));
            _document = File.Exists(fileName) ? XElement.Load(fileName) : new XElement("DTMCatalog");
            Load();
        }

        public string DTMCatalogData
        {
            get { return _document.ToString(SaveOptions.DisableFormatting); }
        }

        public DeviceTypeInfoEntry[] DeviceTypeQuery(string filter, string sort)
        {
            return Select(filter, sort).Select(i => _deviceTypes[i]).ToArray();
        }

        public DtmInfoEntry[] DTMTypeQuery(string filter, string sort)
        {
            return Select(filter, sort).Select(i => _deviceTypes[i].DTM).Distinct().ToArray();
        }

        public ProtocolEntry[] ProtocolQuery(string filter, string sort)
        {
            return Select(filter, sort).Select(i => _deviceTypes[i])
                .GroupBy(d => d.RequiredProtocols.Length == 0 ? Guid.Empty : d.RequiredProtocols[0].ProtocolId)
                .Select(g => new ProtocolEntry { ProtocolId = g.Key.ToString(), DevicesSupportingProtocol = g.ToArray() }).ToArray();
        }

        public DeviceIdentificationEntry[] DeviceIdentificationQuery(string filter, string sort)
        {
            return Select(filter, sort).Select(i => _identifications[i]).Where(e => e != null).ToArray();
        }

        /// <summary>
        /// The device types of the scanned protocol whose manufacturer and device type ids agree
        /// with the scan, of DTMs of the FDT version asked for (an FDT 2 DTM has no ProgId).
        /// </summary>
        public MatchingDeviceResult[] DeviceTypesMatchingDeviceIdentQuery(GeneralDeviceIdentificationInfo deviceIdentificationInfo, bool fdt1)
        {
            return _identifications.Where(e => e != null
                    && string.IsNullOrEmpty(e.DeviceTypes.DTM.ProgId) != fdt1
                    && Same(e.BusProtocol, deviceIdentificationInfo.ProtocolID)
                    && Same(e.ManufacturerId, deviceIdentificationInfo.ManufacturerId)
                    && Same(e.DeviceTypeId, deviceIdentificationInfo.DeviceTypeId))
                .Select(e => fdt1 ? (MatchingDeviceResult)new Fdt1MatchingDeviceResult { IdentificationFromCatalog = e } : new Fdt2MatchingDeviceResult { DeviceIdentificationEntry = e })
                .ToArray();
        }

        public void Save()
        {
            if (_dataAccessMode == DataAccessModeEnum.Read || _dataAccessMode == DataAccessModeEnum.ReadOnly)
            {
                throw new InvalidOperationException("The DTM catalogue is open for reading only.");
            }
            Directory.CreateDirectory(Path.GetDirectoryName(_fileName));
            _document.Save(_fileName);
        }

        private static bool Same(IdentAttribute catalog, IdentAttribute scanned)
        {
            return catalog != null && scanned != null && string.Equals(catalog.Value, scanned.Value, StringComparison.OrdinalIgnoreCase);
        }

        private IEnumerable<int> Select(string filter, string sort)
        {
            return _deviceTypeTable.Select(string.IsNullOrWhiteSpace(filter) ? null : filter, string.IsNullOrWhiteSpace(sort) ? null : sort).Select(r => (int)r["Index"]);
        }

        private void Load()
        {
            foreach (XElement dtmElement in _document.Elements("DTM"))
            {
                var dtm = new DtmInfoEntry
                {
                    ProgId = (string)dtmElement.Attribute("progId"),
                    Version = (string)dtmElement.Attribute("version"),
                    DtmRootPath = (string)dtmElement.Attribute("rootPath"),
                    DeviceModel = (string)dtmElement.Attribute("deviceModel")
                };
                var deviceTypes = new List<DeviceTypeInfoEntry>();
                foreach (XElement typeElement in dtmElement.Elements("DeviceType"))
                {
                    string protocol = (string)typeElement.Attribute("protocolId");
                    var deviceType = new DeviceTypeInfoEntry
                    {
                        Id = (Guid?)typeElement.Attribute("id") ?? Guid.Empty,
                        Name = (string)typeElement.Attribute("name"),
                        Version = (string)typeElement.Attribute("version"),
                        Date = (string)typeElement.Attribute("date"),
                        Vendor = new VendorEntry { Name = (string)typeElement.Attribute("vendor") },
                        Type = new DtmTypeEntry { Type = (string)typeElement.Attribute("type") },
                        DTMType = (DtmCategory)Enum.Parse(typeof(DtmCategory), (string)typeElement.Attribute("category") ?? "Device"),
                        DTM = dtm,
                        FDTXml = typeElement.Value,
                        RequiredProtocols = string.IsNullOrEmpty(protocol) ? new BusCategory[0] : new[] { new BusCategory(new Guid(protocol), null, default(BusCategory.CategoryType)) }
                    };
                    string manufacturerId = (string)typeElement.Attribute("manufacturerId");
                    _identifications.Add(manufacturerId == null ? null : new DeviceIdentificationEntry
                    {
                        DeviceTypes = deviceType,
                        ManufacturerId = new SimpleIdentAttribute("Manufacturer Identification Code", manufacturerId),
                        DeviceTypeId = new SimpleIdentAttribute("Device Type Code", (string)typeElement.Attribute("deviceTypeId")),
                        BusProtocol = new SimpleIdentAttribute("Protocol", protocol)
                    });
                    _deviceTypeTable.Rows.Add(_deviceTypes.Count, deviceType.Name, deviceType.Version, deviceType.Vendor.Name, deviceType.Type.Type, dtm.ProgId,
                        string.IsNullOrEmpty(protocol) ? (object)DBNull.Value : new Guid(protocol));
                    _deviceTypes.Add(deviceType);
                    deviceTypes.Add(deviceType);
                }
                dtm.DeviceTypes = deviceTypes.ToArray();
            }
        }
    }
}
