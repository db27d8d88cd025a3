/*
 * Runs the shared step that turns imported signature XML into calculated results, and gives
 * subclasses helpers for pressure units and NA results. CalculationResult parses each entry's
 * Data, reads its test type, step elements, layout, result and settings nodes, and decides whether
 * the source is AP or SVI3. It hands these to the abstract Calculate…Result method that matches
 * the type. The subclass edits the parsed document in place, and the serialized document replaces
 * Data. TransformPressUnit, GetPressFactor, GetNAConditions and SetResultForNA are helpers for
 * subclasses; CalculationResult does not call them.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Xml;
using DataAnalysisInterface;
using SytaNix.Signature;
using SytaNix;

namespace DataAnalysisModule
{
    /// <summary>
    /// 计算器基类
    /// </summary>
    public abstract class BaseSignatureCalculator : ISignatureCalculator
    {
        /// <summary>
        /// 字符串资源
        /// </summary>
        protected IResourceService m_resourceService = null;

        /// <summary>
        /// 计算Step Test结果
        /// </summary>
        /// <param name="stepNodes">每一步的内容</param>
        /// <param name="LayoutNode">记录排序值</param>
        protected abstract void CalculateStepTestResult(List<XmlElement> stepNodes, XmlNode LayoutNode = null);
        /// <summary>
        /// 计算Ramp Test结果
        /// </summary>
        /// <param name="settingNode">设置步骤</param>
        /// <param name="generalResultsNode">结果内容</param>
        /// <param name="stepNodes">每一步的内容</param>
        /// <param name="LayoutNode">记录排序值</param>
        protected abstract void CalculateRampTestResult(XmlElement settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode = null);
        /// <summary>
        /// 计算PFC Test结果
        /// </summary>
        /// <param name="settingNode">设置步骤</param>
        /// <param name="generalResultsNode">结果内容</param>
        /// <param name="stepNodes">每一步的内容</param>
        /// <param name="LayoutNode">记录排序值</param>
        protected abstract void CalculatePFCTestResult(XmlElement settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode = null);
        /// <summary>
        /// 计算Standard Signature Test结果
        /// </summary>
        /// <param name="settingNode">设置步骤</param>
        /// <param name="generalResultsNode">结果内容</param>
        /// <param name="stepNodes">每一步的内容</param>
        /// <param name="LayoutNode">记录排序值</param>
        /// <param name="source">仪器信息</param>
        protected abstract void CalculateStandardSigTestResult(XmlNode settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode = null, SignatureSource source = SignatureSource.AP);

        /// <summary>
        /// 计算Extended Signature Test结果
        /// </summary>
        /// <param name="settingNode">设置步骤</param>
        /// <param name="generalResultsNode">结果内容</param>
        /// <param name="stepNodes">每一步的内容</param>
        /// <param name="LayoutNode">记录排序值</param>
        /// <param name="source">仪器信息</param>
        protected abstract void CalculateExtendedSigTestResult(XmlNode settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode, SignatureSource source = SignatureSource.AP);
        /// <summary>
        /// 计算
        /// </summary>
        /// <param name="signatureList">签名数据列表</param>
        public void CalculationResult(List<SignatureData> signatureList)
        {
            // Each entry is handled on its own. Any exception while parsing or calculating is
            // swallowed, so that entry's Data stays as it was and the loop moves on to the next.
            foreach (SignatureData signature in signatureList)
            {
                try
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    // With no resolver, LoadXml does not fetch external DTDs or entities
                    // referenced by the signature data.
                    xmlDocument.XmlResolver = null;
                    xmlDocument.LoadXml(signature.Data);
                    //获取类型
                    SignatureType type = DataAnalysisModule.ConversionUtil.ConvertFromType(SignatureInformationExtractUtil.ExtractType(xmlDocument));
                    //获取每一步内容
                    XmlNodeList stepNodeList = xmlDocument.SelectNodes(SignatureConstant.SIG_SignatureStep);
                    // The as cast puts null into the list for any selected node that is not an
                    // element, so the Calculate methods can receive null entries.
                    List<XmlElement> stepElementList = new List<XmlElement>();
                    foreach (XmlNode xmlNode in stepNodeList)
                    {
                        stepElementList.Add(xmlNode as XmlElement);
                    }
                    //获取记录排序值
                    XmlNode LayoutNode = xmlDocument.SelectSingleNode(SignatureConstant.SIG_Layouts);
                    //获取结果值
                    XmlElement resultElement = xmlDocument.SelectSingleNode(SignatureConstant.SIG_Result) as XmlElement;
                    // If the TestLog node is absent, this line throws and the catch below leaves
                    // the entry unchanged.
                    XmlAttribute manufactureAttribute = xmlDocument.SelectSingleNode(SignatureConstant.TestLogTestLog).Attributes["ManufacturerID"];
                    // The source becomes SVI3 in three cases: the ManufacturerID attribute is one
                    // of the two codes; the attribute is missing and DeviceTypeID is the first
                    // code; or DeviceTypeID is the second code, whatever the attribute says.
                    // Otherwise it stays AP.
                    SignatureSource source = SignatureSource.AP;
                    //VST3根据ManufacturerID为NewPortSiteAdpters来判断。
                    if ((manufactureAttribute != null && (manufactureAttribute.Value == "NewPortSiteAdpters" || manufactureAttribute.Value == "0008"))
                    || (manufactureAttribute == null && signature.DeviceTypeID == "NewPortSiteAdpters") || signature.DeviceTypeID == "0008")
                    {
                        source = SignatureSource.SVI3;
                    }
                    XmlNode settingNode = xmlDocument.SelectSingleNode(SignatureConstant.SIG_Settings);
                    //获取测试类型，并计算结果
                    switch (type)
                    {
                        // A type without a case leaves the document untouched, but it is still
                        // re-serialized and written back below.
                        case SignatureType.StepTest:
                            {
                                CalculateStepTestResult(stepElementList, LayoutNode);
                                break;
                            }
                        case SignatureType.RampTest:
                            {
                                // Ramp and PFC receive the settings node cast to XmlElement, so a
                                // settings node that is not an element reaches them as null; the
                                // signature tests get the node as it is.
                                CalculateRampTestResult(settingNode as XmlElement, resultElement, stepElementList, LayoutNode);
                                break;
                            }
                        case SignatureType.PFCTest:
                            {
                                CalculatePFCTestResult(settingNode as XmlElement, resultElement, stepElementList, LayoutNode);
                                break;
                            }
                        case SignatureType.StandardSignatureTest:
                            {
                                CalculateStandardSigTestResult(settingNode, resultElement, stepElementList, LayoutNode, source);
                                break;
                            }
                        case SignatureType.ExtendSignatureTest:
                            {
                                CalculateExtendedSigTestResult(settingNode, resultElement, stepElementList, LayoutNode, source);
                                break;
                            }
                    }
                    // Writing OuterXml back is what keeps the results the Calculate method stored
                    // in the document; it happens only if nothing above threw for this entry.
                    signature.Data = xmlDocument.OuterXml;
                }
                catch (System.Exception)
                {

                }
            }
        }

        /// <summary>
        /// 转换发送到阀门上的SIG图形中的气源信息，将KPa或者bar转变为PSI
        /// </summary>
        protected virtual void TransformPressUnit(XmlDocument xmlDoc, SignatureType signatureType)
        {
            // Step, Ramp and PFC documents keep their recorded units.
            if (signatureType == SignatureType.StepTest || signatureType == SignatureType.RampTest || signatureType == SignatureType.PFCTest)
            {
                return;
            }

            XmlNode pressUnitNode = xmlDoc.SelectSingleNode(SignatureConstant.SIG_PressUnit);
            // A unit already equal to PSI (compared ignoring case under the current culture) or a
            // missing unit node means nothing is converted.
            if (pressUnitNode != null && !pressUnitNode.Value.Equals(SignatureConstant.SIG_PressUnit_PSI, System.StringComparison.CurrentCultureIgnoreCase))
            {
                float convert = GetPressFactor(pressUnitNode.Value);

                //StepTestNodeList
                foreach (XmlNode node in xmlDoc.SelectNodes(SignatureConstant.SIG_StepTestNodeList))
                {
                    //将压力点列表拼接成一个字符串，然后拆分成压力点列表
                    string[] tempPoints = node.InnerText.TrimEnd(',').Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                    
                    List<string> tempPressList = new List<string>();

                    //在压力点列表中，偶数point记存的是X，奇数point存的是Y
                    for (int i = 0; i < tempPoints.Length; i = i + 2)
                    {
                        tempPressList.Add((SytaNix.ToolUtility.FloatCultureParse(tempPoints[i]) / convert).ToString(System.Globalization.CultureInfo.InvariantCulture));
                        tempPressList.Add(SytaNix.ToolUtility.FloatCultureParse(tempPoints[i + 1]).ToString(System.Globalization.CultureInfo.InvariantCulture));
                    }

                    // The values are written back with the invariant culture, so the decimal
                    // separator is always a point and never clashes with the list separator.
                    node.InnerText = string.Join(",", tempPressList.ToArray());
                }

                //压力为absolute时进行缩放
                XmlNode pressUseAbsoluteNode = xmlDoc.SelectSingleNode(SignatureConstant.SIG_PressAbsolute);
                if (null != pressUseAbsoluteNode)
                {
                    // The absolute pressure is scaled by the same factor, but it is written with
                    // ToString() in the current culture, unlike the point list.
                    pressUseAbsoluteNode.Value = (SytaNix.ToolUtility.FloatCultureParse(pressUseAbsoluteNode.Value) / convert).ToString();
                }

                // Setting the unit to PSI last means a second call sees PSI and leaves the values
                // alone instead of dividing them again.
                pressUnitNode.Value = SignatureConstant.SIG_PressUnit_PSI;
            }
        }


        /// <summary>
        /// 气源压力单位转换系数
        /// </summary>
        /// <param name="pressUnit"></param>
        /// <returns></returns>
        protected float GetPressFactor(string pressUnit)
        {
            // The factor is how many of the given unit make one PSI, so dividing a reading by it
            // yields PSI. Unit names are compared ignoring case; an unknown unit gives 1 and
            // leaves values unchanged.
            float pressFactor = 1;
            if (string.Compare(pressUnit, SignatureConstant.SIG_PressUnit_BAR, true) == 0)
            {
                pressFactor = 0.06895f;
            }
            else if (string.Compare(pressUnit, SignatureConstant.SIG_PressUnit_KPa, true) == 0)
            {
                pressFactor = 6.895f;
            }

            return pressFactor;
        }

        /// <summary>
        /// 气源NA判断
        /// </summary>
        /// <param name="settingNode"></param>
        /// <param name="generalResultsNode"></param>
        /// <returns></returns>
        protected bool GetNAConditions(XmlNode settingNode, XmlNode generalResultsNode)
        {
            // NA is reported only when the pick-channels attribute equals the All constant and the
            // supply attribute parses to a value below SIG_PRESION. A missing or unparseable
            // supply, or any other channel setting, gives false; a null settingNode throws.
            bool isNA = false;
            XmlAttribute channelAttribute = settingNode.Attributes[SignatureConstant.SIG_StepTestPickChannels];
            if (channelAttribute != null && channelAttribute.Value == SignatureConstant.SIG_StepTestPickChannels_All)
            {
                float pressure = 0;
                channelAttribute = settingNode.Attributes[SignatureConstant.SIG_Supply];
                if (channelAttribute == null || !SytaNix.ToolUtility.FloatCultureParse(channelAttribute.Value, out pressure))
                {
                    return isNA;
                }
                if (pressure < DataAnalysisModule.SignatureTestResultCalculatorUtil.SIG_PRESION)
                {
                    isNA = true;
                }
            }
            return isNA;
        }

        /// <summary>
        /// 数据返回结构不在为二级元素集合。将当前的元素对应的值全置为空。
        /// 与FE保持一致。
        /// </summary>
        /// <returns></returns>
        protected void SetResultForNA(XmlElement generalResultsElement)
        {
            // A null element is ignored. Otherwise the three result attributes are created or
            // overwritten with empty strings rather than removed.
            if (null == generalResultsElement)
                return;

            generalResultsElement.SetAttribute(SignatureConstant.SIG_X2, string.Empty);
            generalResultsElement.SetAttribute(SignatureConstant.SIG_X1, string.Empty);
            generalResultsElement.SetAttribute(SignatureConstant.SIG_X3, string.Empty);
        }
    }
}
