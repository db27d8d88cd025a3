/*
 * Defines the shared import flow for signature files. A subclass turns a file name or content into
 * a list of SignatureData through a TransformFrom overload. Each ImportSignatureFrom overload then
 * passes that list to Calculator, which fills in results in place, and returns the same list.
 * Calculator must be assigned before any import, because CalculationResult calls it directly.
 * WriteTestGuid and AssignPositionerAndValveInformation edit the entries of a list in place.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using DataAnalysisInterface;
using SytaNix.Signature;
using SytaNix;

namespace DataAnalysisModule
{
    public abstract class BaseSignatureImporter : ISignatureImporterCtrl
    {
        /// <summary>
        /// 字符串资源
        /// </summary>
        protected IResourceService m_resourceService = null;
        private ISignatureCalculator m_Calculator;

        /// <summary>
        /// The type code of a standard signature test.
        /// </summary>
        protected const string StandardSignature = ConversionUtil.SigType_Stand;

        protected ISignatureCalculator Calculator
        {
            get{ return m_Calculator; }
            set{ m_Calculator = value; }
        }

        /// <summary>
        /// 将各个算法的签名文件转换为STT3的格式
        /// </summary>
        /// <param name="signatureDataFile">签名文件文件名</param>
        /// <returns>签名列表</returns>
        protected abstract List<SignatureData> TransformFrom(string signatureDataFile);

        protected abstract List<SignatureData> TransformFrom(string signatureDataFileName, string signatureContent);

        protected abstract List<SignatureData> TransformFrom(string signatureDataFileName, string signatureContent, string loadType);

        /// <summary>
        /// Writes loadType into the guid attribute of each entry's Test element that has one.
        /// </summary>
        protected static List<SignatureData> WriteTestGuid(List<SignatureData> signatureList, string loadType)
        {
            // Each entry's Data is parsed, and only the first Test element found anywhere in the
            // document is checked. Data is rewritten only when that element already has a guid
            // attribute, so other entries keep their text exactly; the same list object is
            // returned.
            foreach (SignatureData data in signatureList)
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data.Data);
                System.Xml.XmlElement testNode = doc.SelectSingleNode("//Test") as System.Xml.XmlElement;
                if (testNode != null && testNode.HasAttribute("guid"))
                {
                    testNode.SetAttribute("guid", loadType);
                    data.Data = doc.OuterXml;
                }
            }
            return signatureList;
        }

        /// <summary>
        /// Results are computed in place, so the returned list is the one TransformFrom produced,
        /// with Data updated by the calculator.
        /// </summary>
        public List<SignatureData> ImportSignatureFrom(string signatureDataFile)
        {
            List<SignatureData> signatureList = TransformFrom(signatureDataFile);
            CalculationResult(signatureList);
            return signatureList;
        }


        /// <summary>
        /// 数据导入
        /// </summary>
        /// <param name="signatureDataFileName"></param>
        /// <param name="signatureContent">签名数据</param>
        /// <returns></returns>
        public List<SignatureData> ImportSignatureFrom(string signatureDataFileName, string signatureContent)
        {
            List<SignatureData> signatureList = TransformFrom(signatureDataFileName, signatureContent);
            CalculationResult(signatureList);
            return signatureList;
        }

        /// <summary>
        /// loadType reaches only TransformFrom; calculation is the same for all three overloads.
        /// </summary>
        public List<SignatureData> ImportSignatureFrom(string signatureDataFileName, string signatureContent, string loadType)
        {
            List<SignatureData> signatureList = TransformFrom(signatureDataFileName, signatureContent, loadType);
            CalculationResult(signatureList);
            return signatureList;
        }

        /// <summary>
        /// Every entry gets the same three values, replacing what TransformFrom set, including the
        /// DeviceTypeID that CalculationResult uses to choose the SVI3 source. Values set after an
        /// import do not change results already calculated.
        /// </summary>
        public void AssignPositionerAndValveInformation(List<SignatureData> signatureList, string manufacturerId, string deviceTypeId, string serialNumber)
        {
            foreach (SignatureData signatureData in signatureList)
            {
                signatureData.ManufacturerID = manufacturerId;
                signatureData.DeviceTypeID = deviceTypeId;
                signatureData.SerialNumber = serialNumber;
            }
        }

        public void CalculationResult(List<SignatureData> signatureList)
        {
            // A Calculator that was never assigned throws NullReferenceException here.
            Calculator.CalculationResult(signatureList);
        }
    }
}
