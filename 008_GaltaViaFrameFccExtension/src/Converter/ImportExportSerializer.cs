/*
 * Loads and saves topology files. LoadImportData picks the format from the root element name: FDT
 * goes through ExportXmlConverter, and TopologyImportExport goes through DataContractSerializer.
 * Before either path, it requires every DTM node to carry a dataset element. SaveExportedData
 * writes with the same serializer and known types, so a saved file loads back through the
 * TopologyImportExport branch. Failures surface as exceptions, except that the FDT path returns
 * null when the converter reports failure.
 */
using System;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;
using Fdt.Dtm;
using Fdt.Frame.ImportExport;

namespace GaltaVia.FrameFccExtension.Converter
{
	public static class ImportExportSerializer
	{
		public static TopologyImportExport LoadImportData(string filePath)
		{
			switch (GetTopologyXmlVersion(filePath))
			{
				case TopologyXmlVersion.Fdt1:
					return LoadFdt1ImportData(filePath);
				case TopologyXmlVersion.Fdt2:
					return LoadFdt2ImportData(filePath);
			}
			// Reached for an empty path, a missing file, malformed XML or any other root name.
			throw new Exception("Invalid topology XML file.");
		}

		public static void SaveExportedData(TopologyImportExport exportedData, string filePath)
		{
			// Uses the same known-type array as reading, so writer and reader agree on the derived
			// types.
			DataContractSerializer dcs = new DataContractSerializer(typeof(TopologyImportExport), TopologyImportExportKnownTypes);
			try
			{
				// File.Create overwrites an existing file.
				using (FileStream fs = File.Create(filePath))
				{
					dcs.WriteObject(fs, exportedData);
				}
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format("Failed to save exported data to file: {0}", filePath), ex);
			}
		}

		/// <summary>
		/// Parses the text once just for validation; the // axis checks DTMNode elements at any
		/// depth.
		/// </summary>
		private static void VerifyFdt1ContentContainsDeviceData(string contents)
		{
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.LoadXml(contents);
			}
			catch (XmlException xmlException)
			{
				throw new XmlException("The topology import data is invalid XML.", xmlException);
			}

			XmlNamespaceManager namespaceManager = new XmlNamespaceManager(doc.NameTable);
			namespaceManager.AddNamespace("default", "x-schema:FDTTopologyImportExportSchema.xml");

			XmlContentContainsDtmNodesWithDeviceData(doc, namespaceManager, "//default:DTMNode", "default:Dataset");
		}

		private static void VerifyFdt2ContentContainsDeviceData(FileStream stream)
		{
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(stream);
			}
			catch (XmlException xmlException)
			{
				throw new XmlException("The topology import data is invalid XML.", xmlException);
			}

			XmlNamespaceManager namespaceManager = new XmlNamespaceManager(doc.NameTable);
			namespaceManager.AddNamespace("default", "http://schemas.datacontract.org/2004/07/Fdt.Frame.ImportExport");
			namespaceManager.AddNamespace("i", "http://www.w3.org/2001/XMLSchema-instance");

			// The newer format tells node kinds apart by xsi:type, and each kind names its dataset
			// element differently.
			XmlContentContainsDtmNodesWithDeviceData(doc, namespaceManager, "//default:DtmNode[@i:type='Fdt1DtmNode']", "default:Dataset");
			XmlContentContainsDtmNodesWithDeviceData(doc, namespaceManager, "//default:DtmNode[@i:type='Fdt2DtmNode']", "default:ImportExportDataset");
		}

		/// <summary>
		/// Throws SerializationException if any matched node lacks the dataset child; a query that
		/// matches no node passes.
		/// </summary>
		private static void XmlContentContainsDtmNodesWithDeviceData(XmlDocument xmlDoc, XmlNamespaceManager namespaceManager, string xPathDtmNode, string xPathDataSetNode)
		{
			var dtmNodes = xmlDoc.SelectNodes(xPathDtmNode, namespaceManager);

			if ( (dtmNodes != null) &&
				(dtmNodes.Count != 0) &&
				(dtmNodes.Cast<XmlNode>().Any(xmlNode => (xmlNode != null) && (xmlNode.SelectSingleNode(xPathDataSetNode, namespaceManager) == null))))
			{
				throw new SerializationException();
			}
		}

		private static TopologyImportExport GetImportDataFromFdt1Content(string contents)
		{
			IExportXmlConverter exportXmlConverter = new ExportXmlConverter();
			
			if (!exportXmlConverter.ConvertFdt1ExportXmlToFdt2ImportData(contents))
			{
				return null;
			}

			return exportXmlConverter.ImportData;
		}

		private static TopologyImportExport GetImportDataFromFdt2Content(FileStream stream)
		{
			DataContractSerializer dcs = new DataContractSerializer(typeof(TopologyImportExport), TopologyImportExportKnownTypes);
			try
			{
				// Rewinds the stream because the verification step has already read it to the end.
				stream.Seek(0, SeekOrigin.Begin);
				return (TopologyImportExport)dcs.ReadObject(stream);
			}
			catch (SerializationException ex)
			{
				throw new SerializationException("Deserialize topology import data failed.", ex);
			}
		}

		private static readonly Type[] TopologyImportExportKnownTypes =
		{
			typeof (DeviceTypeInfo),
			typeof (BlockTypeInfo),
			typeof (ModuleTypeInfo)
		};

		private static TopologyXmlVersion GetTopologyXmlVersion(string topologyXmlFilePath)
		{
			if (string.IsNullOrWhiteSpace(topologyXmlFilePath))
			{
				return TopologyXmlVersion.Unknown;
			}

			switch (GetRootName(topologyXmlFilePath))
			{
				case "FDT":
					return TopologyXmlVersion.Fdt1;
				case "TopologyImportExport":
					return TopologyXmlVersion.Fdt2;
				default:
					return TopologyXmlVersion.Unknown;
			}
		}

		/// <summary>
		/// Reads the whole document only to get the root's local name. It returns empty for a
		/// missing file or malformed XML; other I/O errors propagate.
		/// </summary>
		public static string GetRootName(string xmlFilePath)
		{
			if (!File.Exists(xmlFilePath))
			{
				return string.Empty;
			}

			try
			{
				XDocument doc = XDocument.Load(xmlFilePath);
				return doc.Root != null ? doc.Root.Name.LocalName : string.Empty;
			}
			catch (XmlException)
			{
				return string.Empty;
			}
		}

		private static TopologyImportExport LoadFdt1ImportData(string topologyXmlFilePath)
		{
			// The text is read once, but verification and conversion each parse it separately.
			string contents = File.ReadAllText(topologyXmlFilePath);
			VerifyFdt1ContentContainsDeviceData(contents);
			return GetImportDataFromFdt1Content(contents);
		}

		private static TopologyImportExport LoadFdt2ImportData(string topologyXmlFilePath)
		{
			// The single stream serves both verification and deserialization and is closed after
			// the result is returned.
			using (FileStream stream = File.OpenRead(topologyXmlFilePath))
			{
				VerifyFdt2ContentContainsDeviceData(stream);
				return GetImportDataFromFdt2Content(stream);
			}
		}
	}
}
