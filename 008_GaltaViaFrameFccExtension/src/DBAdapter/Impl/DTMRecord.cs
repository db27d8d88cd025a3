/*
 * Exposes one stored DTM row as a record. Binary DTM and engineering data are kept in the row as
 * strings and converted to and from byte arrays by the FrameUtil extension methods. Custom
 * attributes are XML text that is cleaned of repeated item names on both load and save. Each save
 * writes into the cached row object and then hands the whole row to the service, so later loads
 * read the cached copy rather than the store.
 */
using System;
using System.Collections.Generic;
using OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility;
using System.Xml;
using GaltaVia.FrameInterface;
using GaltaVia.FrameUtil;

namespace GaltaVia.FrameFccExtension.DBAdapter.Impl
{
    internal class DTMRecord : DBRecord, IDTMRecord
    {
        private IDTMRecordDataService m_dtmRecordDataService;
        private DTMRecordData m_dtmRecordData;

        public DTMRecord(IDTMRecordDataService dtmRecordDataService, DTMRecordData data)
        {
            m_dtmRecordDataService = dtmRecordDataService;
            m_dtmRecordData = data;
        }

        #region IDTMRecord Members

        /// <summary>
        /// The DTM id is the row's name, which DTMTable compares against for lookup and removal.
        /// </summary>
        public string DTMID
        {
            get { return m_dtmRecordData.RowName; }
        }

        public string LoadCustomAttributes(string dtmId)
        {
            return CleanCustomAttributes(m_dtmRecordData.BinaryCustomAttributes);
        }

        public byte[] LoadDTMData(string dtmId)
        {
            return m_dtmRecordData.BinaryDTM.ConvertStringToByteArray();
        }

        public byte[] LoadEngineeringData(string dtmId)
        {
            return m_dtmRecordData.BinaryEngineeringData.ConvertStringToByteArray();
        }

        public void SaveCustomAttributes(string dtmId, string customAttributesData)
        {
            // Clean the custom attributes with duplicate custom item names if any
            m_dtmRecordData.BinaryCustomAttributes = CleanCustomAttributes(customAttributesData);
            m_dtmRecordDataService.SaveDTMRecord(m_dtmRecordData);
        }

        public void SaveDTMData(string dtmId, byte[] configurationData)
        {
            m_dtmRecordData.BinaryDTM = configurationData.ConvertByteArrayToString();
            m_dtmRecordDataService.SaveDTMRecord(m_dtmRecordData);
        }


        public void SaveEngineeringData(string dtmId, byte[] engineeringData)
        {
            m_dtmRecordData.BinaryEngineeringData = engineeringData.ConvertByteArrayToString();
            m_dtmRecordDataService.SaveDTMRecord(m_dtmRecordData);
        }

        #endregion
        #region Private Functions
        /// <summary>
        /// Keeps the first CustomItem for each name, comparing names after trimming and with exact
        /// case; items without a name attribute are kept. For example, three CustomItem elements
        /// named "A", " A " and unnamed keep the first and third. Null passes through unchanged,
        /// while text that is not well-formed XML makes LoadXml throw to the load or save caller.
        /// </summary>
        private string CleanCustomAttributes(string customAttributesData)
        {
            if (customAttributesData != null)
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, parsing does not fetch external resources such as a referenced
                // DTD.
                doc.XmlResolver = null;
                doc.LoadXml(customAttributesData);
                XmlNodeList nodes = doc.SelectNodes("/CustomItems/CustomItem");
                if (nodes != null)
                {
                    IList<string> names = new List<string>();
                    // Duplicates are collected during the scan and removed only afterwards, so the
                    // node list being enumerated is not changed while the loop walks it.
                    IList<XmlNode> duplictatedItems = new List<XmlNode>();
                    foreach (XmlNode node in nodes)
                    {
                        string name = "";
                        XmlAttribute attributeName = node.Attributes["name"];
                        if (attributeName != null)
                        {
                            name = attributeName.Value.Trim();

                            if (names.Contains(name))
                            {
                                duplictatedItems.Add(node);
                            }
                            else
                            {
                                names.Add(name);
                            }
                        }
                        
                    }
                    // Remove the duplicate custom attributes items
                    foreach (XmlNode node in duplictatedItems)
                    {
                        node.ParentNode.RemoveChild(node);
                    }
                }
                // Update the customAttributesData
                customAttributesData = doc.InnerXml;
            }
            // The result is the reserialized document, so even input without duplicates may come
            // back with different whitespace or formatting than it had.
            return customAttributesData;
        }
        #endregion

        #region IDBRecord Members

        /// <summary>
        /// Returns the same event object as the base class property.
        /// </summary>
        public DBRecordEvents Events
        {
            get { return base.Events; }
        }

        #endregion
    }
}
