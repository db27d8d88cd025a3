/*
 * Turns one SVI1K XML export into a single SignatureData record whose Data is a rebuilt Test
 * document. Device ID, tag and log time are read from the export. The Calibration element's inner
 * markup is moved under a fresh Test root, and DevID is swapped for a Device element with the same
 * attributes. For standard signatures every TestPoint also gets a Count ratio. The path overload
 * only reads the file and delegates, and the loadType overload then stamps the guid.
 */
using System;
using System.IO;
using System.Xml;
using SytaNix.Signature;
using System.Collections.Generic;


namespace DataAnalysisModule
{
    public class SVI1KSignatureImporter : BaseSignatureImporter
    {
        public SVI1KSignatureImporter()
        {
            this.Calculator = new SVI1KSignatureCalculator();
        }

        protected override List<SignatureData> TransformFrom(string signatureDataFile)
        {
            string name = Path.GetFileName(signatureDataFile);
            string txtContent = File.ReadAllText(signatureDataFile);
            return TransformFrom(name, txtContent);
        }

        private const string StepTest = "StepTest";
        private const string RampTest = "RampTest";

        protected override List<SignatureData> TransformFrom(string signatureDataFileName, string signatureContent)
        {
            List<SignatureData> signatureList = new List<SignatureData>();
            SignatureData data = new SignatureData();
            data.UserName = Environment.UserName;
            data.Filename = signatureDataFileName;
            string txtContent = signatureContent;
            XmlDocument SVI1K_doc = new XmlDocument();
            // With no resolver set, loading does not fetch external DTDs or entities.
            SVI1K_doc.XmlResolver = null;
            SVI1K_doc.LoadXml(txtContent);
            XmlNode node;
            node = SVI1K_doc.SelectSingleNode("//DeviceID");
            // DeviceID is required: without it node is null and InnerText throws. DevTag and
            // LogTime are optional.
            data.DeviceID = node.InnerText;
            node = SVI1K_doc.SelectSingleNode("//DevTag");
            data.Tag = node == null ? string.Empty : node.InnerText;
            node = SVI1K_doc.SelectSingleNode("//LogTime");
            if (node != null)
            {
                // LogTime is an integer time value converted by ConversionUtil; when it is absent,
                // the import time is used instead.
                data.CreateTime = ConversionUtil.ConvertFromTime(Convert.ToInt32(node.InnerText));
            }
            else
            {
                data.CreateTime = DateTime.Now;
            }
            XmlNode calNode = SVI1K_doc.SelectSingleNode("//Calibration");
            // calNode was found by the name Calibration, so SVI1KLoadType yields StandardSignature
            // here and ConvertRatio runs below.
            string sigType = SVI1KLoadType(calNode.Name);
            string calBodyString = calNode.InnerXml;
            // The export document is reused for this template. Setting InnerXml below replaces the
            // template's Header and GeneralResults, so only the Test element with its type and
            // empty guid attributes survives from it.
            string fileFormat = "<?xml version='1.0'?><Test type='' guid=''><Header date ='' started='' deviceId='' time_t='' deviceTag=''/><GeneralResults /></Test>";
            SVI1K_doc.LoadXml(fileFormat);
            calNode = SVI1K_doc.SelectSingleNode("//Test");
            calNode.Attributes["type"].Value = sigType;
            calNode.InnerXml = calBodyString;

            XmlNode newNode = DeviceIdReplacedWithDru(SVI1K_doc);
            // DevID was just removed, so refNode is null when the body had a single DevID.
            // InsertAfter with a null reference then makes Device the first child of Test.
            XmlNode refNode = SVI1K_doc.SelectSingleNode("//DevID");
            calNode.InsertAfter(newNode, refNode);

            if (sigType == StandardSignature)
            {
                ConvertRatio(SVI1K_doc);
            }
            data.Data = SVI1K_doc.OuterXml;
            data.Type = SignatureInformationExtractUtil.ExtractType(SVI1K_doc);
            signatureList.Add(data);
            return signatureList;
        }

        /// <summary>
        /// Same as the two-argument overload; loadType is written into the guid attribute of each
        /// Test element, as the fixed-width importer does.
        /// </summary>
        protected override List<SignatureData> TransformFrom(string signatureDataFileName, string signatureContent, string loadType)
        {
            return WriteTestGuid(TransformFrom(signatureDataFileName, signatureContent), loadType);
        }

        private void ConvertRatio(XmlDocument SVI1K_doc)
        {
            XmlNodeList pointNodelist = SVI1K_doc.SelectNodes("//TestPoint");
            foreach (XmlNode commpoint in pointNodelist)
            {
                float sPCVAL = XMLExtractUtil.ExtractFloatValue(commpoint, "SPCVAL");
                float iRange = XMLExtractUtil.ExtractFloatValue(commpoint, "IRANGE");
                // Count is SPCVAL per IRANGE scaled by 1000, e.g. 2.5 / 10 * 1000 = 250. Float
                // division by a zero IRANGE gives Infinity or NaN, not an exception.
                float ratio = sPCVAL / iRange * 1000;
                XmlElement pointEle = commpoint as XmlElement;
                if (pointEle != null)
                {
                    pointEle.SetAttribute("Count", ratio.ToString(ConstValue.XML_FORMAT));
                }
            }
        }

        private XmlNode DeviceIdReplacedWithDru(XmlDocument SVI1K_doc)
        {
            XmlNode devNode = SVI1K_doc.SelectSingleNode("//DevID");
            XmlElement newDev = SVI1K_doc.CreateElement("Device");
            foreach (XmlAttribute atrr in devNode.Attributes)
            {
                newDev.SetAttribute(atrr.Name, atrr.Value);
            }
            // The new element is only returned, not attached; the caller inserts it once DevID is
            // gone.
            devNode.ParentNode.RemoveChild(devNode);
            return newDev;
        }

        /// <summary>
        /// Only a node named Calibration counts as a standard signature; every other name becomes a
        /// ramp test.
        /// </summary>
        private string SVI1KLoadType(string type)
        {
            if (type == "Calibration")
            {
                return StandardSignature;
            }
            else
            {
                return ConstValue.DATA_TYPE_RAMP_TEST;
            }
        }
    }
}
