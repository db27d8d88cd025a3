/*
 * Parses an XML topology export into a TopologyImportExport. The Source element supplies the
 * source id and label. Each DTMNode element, taken from under the structuring node or else from
 * the root, becomes an Fdt1DtmNode, and its channel nodes and their child DTM nodes are built
 * recursively. LoadXml sets the document and namespace fields that every other private method
 * uses, so it must run first. Any exception during parsing is reported as a false return.
 */
using System;
using System.Xml;
using Fdt;
using Fdt.Frame.ImportExport;

namespace GaltaVia.FrameFccExtension.Converter
{
	/// <summary>
	/// Converts fdt1 export data to fdt2 import data.
	/// </summary>
	public class ExportXmlConverter : IExportXmlConverter
	{
		/// <summary>
		/// Fields shared by the private methods during one conversion; each new call replaces them.
		/// </summary>
		private XmlDocument _xmlDocument;
		private XmlNamespaceManager _namespaceManager;

		/// <summary>
		/// Gets the converted fdt2 import data.
		/// </summary>
		public TopologyImportExport ImportData { get; private set; }

		/// <summary>
		/// Sets the fdt1 export data and converts it to fdt2 import data.
		/// </summary>
		/// <returns>True if the operation is successful, otherwise false.</returns>
		public bool ConvertFdt1ExportXmlToFdt2ImportData(string fdt1ExportContent)
		{
			// Reset before parsing so that no data from a previous call remains; after a failure,
			// ImportData may still hold partial data such as SourceInfo without nodes.
			ImportData = new TopologyImportExport();
			try
			{
				LoadXml(fdt1ExportContent);
				AppendSource();
				AppendDtmNodes();
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		#region Private methods

		private void LoadXml(string fdt1ExportContent)
		{
			_xmlDocument = new XmlDocument();
			_xmlDocument.LoadXml(fdt1ExportContent);
			_namespaceManager = new XmlNamespaceManager(_xmlDocument.NameTable);
			// XPath needs a prefix for every namespace, so the topology namespace is bound to the
			// prefix "default" and used in all queries.
			_namespaceManager.AddNamespace("dtmInfo", "x-schema:DTMInformationSchema.xml");
			_namespaceManager.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
			_namespaceManager.AddNamespace("btm", "x-schema:BtmDataTypesSchema.xml");
			_namespaceManager.AddNamespace("default", "x-schema:FDTTopologyImportExportSchema.xml");
		}

		private void AppendSource()
		{
			ImportData.SourceInfo = new SourceInfo();
			XmlNode sourceNode = _xmlDocument.SelectSingleNode("/default:FDT/default:Description/default:Source", _namespaceManager);
			// A missing Source element or attribute throws here, and the caller turns that into a
			// false return.
			ImportData.SourceInfo.Id = sourceNode.Attributes["projectName"].Value;
			ImportData.SourceInfo.Label = sourceNode.Attributes["label"].Value;
		}

		private void AppendDtmNodes()
		{
			// Tries the nested location first and falls back to root-level DTMNode elements; when
			// neither matches, DtmNodes is left unset.
			XmlNodeList dtmNodes = _xmlDocument.SelectNodes("/default:FDT/default:StructuringNode/default:StructuringSubNodes/default:DTMNode", _namespaceManager);

			if (dtmNodes == null || dtmNodes.Count == 0)
			{
				dtmNodes = _xmlDocument.SelectNodes("/default:FDT/default:DTMNode", _namespaceManager);
			}

			if (dtmNodes == null || dtmNodes.Count == 0)
			{
				return;
			}

			FdtList<DtmNode> immDtmNodes = new FdtList<DtmNode>();
			foreach (XmlNode dtmNode in dtmNodes)
			{
				Fdt1DtmNode immDtmNode = CreateDtmNode(dtmNode);
				if (immDtmNode != null)
				{
					immDtmNodes.Add(immDtmNode);
				}
			}

			// An empty result is stored as null rather than as an empty list.
			ImportData.DtmNodes = immDtmNodes.Count > 0 ? immDtmNodes : null;
		}

		/// <summary>
		/// A node with neither a DTM nor a BTM child is skipped. A missing label or identifier
		/// attribute, or an identifier that is not a valid Guid, throws and fails the whole
		/// conversion.
		/// </summary>
		private Fdt1DtmNode CreateDtmNode(XmlNode dtmXmlNode)
		{
			if (dtmXmlNode.Attributes == null)
			{
				return null;
			}
			string dtmNodeLabel = dtmXmlNode.Attributes["label"].Value;
			string dtmInfo = GetDtmInfo(dtmXmlNode);
			if (!string.IsNullOrEmpty(dtmInfo))
			{
				return new Fdt1DtmNode
				{
					DtmSystemGuiLabel = dtmNodeLabel,
					Dataset = GetDataset(dtmXmlNode),
					DtmInfoXml = dtmInfo,
					DtmSystemTag = new Guid(dtmXmlNode.Attributes["identifier"].Value),
					ChannelNodes = CreateChannelNodes(dtmXmlNode),
				};
			}

			return null;
		}

		private FdtList<CommunicationChannelNode> CreateChannelNodes(XmlNode dtmXmlNode)
		{
			FdtList<CommunicationChannelNode> fdtChannelNodes = new FdtList<CommunicationChannelNode>();
			// Returns null instead of an empty list when there are no sub-nodes or channels.
			var channelSubNodes = dtmXmlNode.SelectSingleNode("./default:DTMSubNodes", _namespaceManager);
			if (channelSubNodes == null)
			{
				return null;
			}
			XmlNodeList channelNodes = channelSubNodes.SelectNodes("./default:ChannelNode", _namespaceManager);
			if (channelNodes == null || channelNodes.Count == 0)
			{
				return null;
			}
			// The id field is optional in XML and required in FDT2.0
			foreach (XmlNode channelNode in channelNodes)
			{
				string id = string.Empty;
				// The attribute indexer matches the qualified name as written in the document, so
				// this relies on the literal prefix "fdt".
				XmlAttribute idAttribute = channelNode.Attributes["fdt:id"];
				if (idAttribute != null)
				{
					id = idAttribute.Value;
				}
				var fdtChannelNode = new CommunicationChannelNode
				{
					Id = id,
					Label = channelNode.Attributes["label"].Value,
					Descriptor = channelNode.Attributes["fdt:tag"].Value
				};
				XmlNodeList childDtmXmlNodes = channelNode.SelectNodes("./default:ChannelSubNodes/default:DTMNode", _namespaceManager);
				if (childDtmXmlNodes != null && childDtmXmlNodes.Count > 0)
				{
					FdtList<DtmNode> immDtmNodes = new FdtList<DtmNode>();
					foreach (XmlNode childDtmXmlNode in childDtmXmlNodes)
					{
						// Recurses, so DTM nodes nested to any depth under channels are converted
						// the same way.
						Fdt1DtmNode immDtmNode = CreateDtmNode(childDtmXmlNode);
						if (immDtmNode != null)
						{
							immDtmNodes.Add(immDtmNode);
						}
					}
					fdtChannelNode.ChildDtmNodes = immDtmNodes.Count > 0 ? immDtmNodes : null;
				}
				fdtChannelNodes.Add(fdtChannelNode);
			}

			return fdtChannelNodes.Count > 0 ? fdtChannelNodes : null;
		}

		/// <summary>
		/// Prefers a DTM child over a BTM child; the empty string it returns otherwise makes
		/// CreateDtmNode skip the node.
		/// </summary>
		private string GetDtmInfo(XmlNode dtmXmlNode)
		{
			XmlNode dtmInfoNode = dtmXmlNode.SelectSingleNode("./default:DTM", _namespaceManager);
			if (dtmInfoNode != null)
			{
				return dtmInfoNode.OuterXml;
			}

			dtmInfoNode = dtmXmlNode.SelectSingleNode("./default:BTM", _namespaceManager);
			if (dtmInfoNode != null)
			{
				return dtmInfoNode.OuterXml;
			}

			return string.Empty;
		}

		private string GetDataset(XmlNode dtmXmlNode)
		{
			// Keeps only the first element inside Dataset, or an empty string when there is none.
			XmlNode dataset = dtmXmlNode.SelectSingleNode("./default:Dataset/default:*", _namespaceManager);
			return dataset == null ? string.Empty : dataset.OuterXml;
		}

		#endregion
	}
}
