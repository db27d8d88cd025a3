/*
 * Reads and writes topology import/export data as XML. Loading picks a format from the file's root
 * element name. An "FDT" root is checked and then converted through ExportXmlConverter. A
 * "TopologyImportExport" root is checked and then deserialized with DataContractSerializer. Both
 * checks reject a file in which any DTM node lacks its dataset element. Saving serializes with the
 * same known-type list used for loading, so files this class writes can be read back by it.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;
using Fdt.Dtm;
using Fdt.Frame.ImportExport;
using GaltaVia.FrameFccExtension.Converter;

namespace GaltaVia.FrameShellApplication.Util
{
 /// <summary>
 /// Unknown covers a blank path, a missing file, malformed XML, a document without a root element,
 /// and any other root name.
 /// </summary>
 internal enum TopologyXmlVersion : byte
    {
        Unknown = 0,
        Fdt1 = 1,
        Fdt2 = 2
    }
    public static class ImportExportSerializer
    {
        /// <summary>
        /// Unknown versions throw here. An FDT1 file can still yield null when the converter
        /// reports failure.
        /// </summary>
        public static TopologyImportExport LoadImportData(string filePath)
        {
            switch (GetTopologyXmlVersion(filePath))
            {
                case TopologyXmlVersion.Fdt1:
                    return LoadFdt1ImportData(filePath);
                case TopologyXmlVersion.Fdt2:
                    return LoadFdt2ImportData(filePath);
                default:
                    throw new Exception("Invalid topology XML file.");
            }
        }

        /// <summary>
        /// Any failure, including a bad path or a serialization error, is rethrown as a plain
        /// Exception that names the file and keeps the original as its inner exception.
        /// </summary>
        public static void SaveExportedData(
            TopologyImportExport exportedData,
            string filePath)
        {
            var serializer = new DataContractSerializer(
                typeof(TopologyImportExport), TopologyImportExportKnownTypes);

            try
            {
                using (var writer = File.Create(filePath))
                {
                    serializer.WriteObject(writer, exportedData);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(
                    "Failed to save exported data to file: {0}",
                    filePath), ex);
            }
        }

        /// <summary>
        /// Shared by the save and load serializers. Adding a type here changes both sides together.
        /// </summary>
        private static readonly Type[] TopologyImportExportKnownTypes = new[]
        {
            typeof (DeviceTypeInfo),
            typeof (BlockTypeInfo),
            typeof (ModuleTypeInfo)
        };

        /// <summary>
        /// Parse errors are rethrown as XmlException with the parser's error kept inside. The
        /// "default" prefix lets XPath match elements that sit in the document's default namespace.
        /// </summary>
        private static void VerifyFdt1ContentContainsDeviceData(string contents)
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            try
            {
                xmlDoc.LoadXml(contents);
            }
            catch (XmlException ex)
            {
                throw new XmlException(
                    "The topology import data is invalid XML.", ex);
            }

            var namespaceManager = new XmlNamespaceManager(xmlDoc.NameTable);
            namespaceManager.AddNamespace("default",
                "x-schema:FDTTopologyImportExportSchema.xml");
            XmlContentContainsDtmNodesWithDeviceData(xmlDoc, namespaceManager,
                "//default:DTMNode", "default:Dataset");
        }

        /// <summary>
        /// Loading the document reads the stream to its end, which is why the deserializer seeks
        /// back to the start afterwards.
        /// </summary>
        private static void VerifyFdt2ContentContainsDeviceData(FileStream stream)
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            try
            {
                xmlDoc.Load(stream);
            }
            catch (XmlException ex)
            {
                throw new XmlException(
                    "The topology import data is invalid XML.", ex);
            }

            var namespaceManager = new XmlNamespaceManager(xmlDoc.NameTable);
            namespaceManager.AddNamespace("default",
                "http://schemas.datacontract.org/2004/07/Fdt.Frame.ImportExport");
            namespaceManager.AddNamespace("i",
                "http://www.w3.org/2001/XMLSchema-instance");

            // Nodes are told apart by their i:type attribute. Each kind is checked for its own
            // dataset element name.
            XmlContentContainsDtmNodesWithDeviceData(xmlDoc, namespaceManager,
                "//default:DtmNode[@i:type='Fdt1DtmNode']", "default:Dataset");
            XmlContentContainsDtmNodesWithDeviceData(xmlDoc, namespaceManager,
                "//default:DtmNode[@i:type='Fdt2DtmNode']", "default:ImportExportDataset");
        }

        /// <summary>
        /// Throws only when at least one node matches xPathDtmNode and that node has no child
        /// matching xPathDataSetNode. If no nodes match, the check passes. For example, with three
        /// matching nodes where one has no dataset, it throws.
        /// </summary>
        private static void XmlContentContainsDtmNodesWithDeviceData(
            XmlDocument xmlDoc,
            XmlNamespaceManager namespaceManager,
            string xPathDtmNode,
            string xPathDataSetNode)
        {
            var nodeList = xmlDoc.SelectNodes(xPathDtmNode, namespaceManager);
            if (nodeList != null && nodeList.Count != 0 &&
                nodeList.Cast<XmlNode>().Any(xmlNode => xmlNode != null &&
                                                        xmlNode.SelectSingleNode(xPathDataSetNode, namespaceManager) == null))
            {
                throw new SerializationException();
            }
        }

        /// <summary>
        /// Returns null rather than throwing when the converter reports that the conversion failed.
        /// </summary>
        private static TopologyImportExport GetImportDataFromFdt1Content(string contents)
        {
            IExportXmlConverter exportXmlConverter = new ExportXmlConverter();
            return exportXmlConverter.ConvertFdt1ExportXmlToFdt2ImportData(contents)
                ? exportXmlConverter.ImportData
                : null;
        }
        private static TopologyImportExport GetImportDataFromFdt2Content(FileStream stream)
        {
            var serializer = new DataContractSerializer(
                typeof(TopologyImportExport), TopologyImportExportKnownTypes);

            try
            {
                // Required because the verification step has already consumed the stream.
                stream.Seek(0, SeekOrigin.Begin);
                return (TopologyImportExport)serializer.ReadObject(stream);
            }
            catch (SerializationException ex)
            {
                throw new SerializationException("Deserialize topology import data failed.", ex);
            }
        }

        /// <summary>
        /// Root names are compared exactly, including case.
        /// </summary>
        private static TopologyXmlVersion GetTopologyXmlVersion(string topologyXmlFilePath)
        {
            if (String.IsNullOrWhiteSpace(topologyXmlFilePath))
                return TopologyXmlVersion.Unknown;

            switch (GetRootName(topologyXmlFilePath))
            {
                case "FDT":
                    return TopologyXmlVersion.Fdt1;
                case "TopologyImportExport":
                    return TopologyXmlVersion.Fdt2;
            }

            return TopologyXmlVersion.Unknown;
        }

        /// <summary>
        /// Returns an empty string for a missing file, malformed XML or a missing root. Only
        /// XmlException is caught, so other I/O errors propagate. The whole document is loaded just
        /// to read the root's local name.
        /// </summary>
        public static string GetRootName(string xmlFilePath)
        {
            if (!File.Exists(xmlFilePath))
                return string.Empty;
            try
            {
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null };
                using (var reader = XmlReader.Create(xmlFilePath, settings))
                {
                    var doc = XDocument.Load(reader);
                    return doc.Root != null ? doc.Root.Name.LocalName : string.Empty;
                }
            }
            catch (XmlException)
            {
                return string.Empty;
            }
        }

        private static TopologyImportExport LoadFdt1ImportData(string topologyXmlFilePath)
        {
            // Reads the whole file into one string, because both the check and the converter work
            // on text.
            var contents = File.ReadAllText(topologyXmlFilePath);
            VerifyFdt1ContentContainsDeviceData(contents);
            return GetImportDataFromFdt1Content(contents);
        }

        private static TopologyImportExport LoadFdt2ImportData(string topologyXmlFilePath)
        {
            // One stream serves both the check and the deserialization, and it is disposed after
            // the result is returned.
            using (var stream = File.OpenRead(topologyXmlFilePath))
            {
                VerifyFdt2ContentContainsDeviceData(stream);
                return GetImportDataFromFdt2Content(stream);
            }
        }
    }
}
