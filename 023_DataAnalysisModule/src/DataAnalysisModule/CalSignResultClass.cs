/*
 * Turns one signature XML string into result text and a matching float array for COM callers.
 * GetSignResult sets the shared DTM pressure-unit setting, wraps the signature node in a
 * SignatureData and builds a SignatureResultEntry from it. It then picks the display unit and
 * calls GetDataAnlysisResult. That method walks the computed results for the test type and adds
 * each value to the float list, a formatted field to m_strRst and a labelled line to the returned
 * description. The getters only return fields left by the last call, so they belong after
 * GetSignResult, and calls on one instance share these fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using SytaNix;
using SytaNix.Signature;
using System.Globalization;
using System.Reflection;
using DataAnalysisModule;
using A;

namespace DataAnalysisModule
{
    /// <summary>
    /// COM-visible with no generated class interface, so COM clients reach it through IDataAnlysis;
    /// the fixed GUID identifies the class when registered.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), Guid("3D658ED9-ED06-4628-9157-71FBF5B37D49")]
    public class CalSignResultClass:IDataAnlysis
    {
        /// <summary>
        /// These fields hold the outputs of the most recent analysis for the getters. The two
        /// extended-signature strings are set only when an extended test is analysed; otherwise
        /// they keep earlier values.
        /// </summary>
        public float[] m_fRstBuff;
        public string m_strRst;
        public string m_strXml;

        public string m_strExtSigFrictionArray;
        public string m_sExtSigDetailTrendPoints;

        /// <summary>
        /// Results are appended to this list. GetSignResult clears it first, so the array that a
        /// call returns holds only the values from that call.
        /// </summary>
        public List<float> m_pRstList = new List<float>();
        
        public string GetSignResultXml()
        {
            return m_strXml;
        }
        
        /// <summary>
        /// 计算AP签名的结果集
        /// </summary>
        /// <param name="strXML"></param>
        /// <returns></returns>
        public string GetSignResult(string strXML, EPressureUnitType pressureUnitType)
        {
            //设置sig诊断数据的显示的气压单位
            SytaNix.ViewDiagResult.DTMSettingPressureUnitType = pressureUnitType;
             

            // The display unit assigned above is a static on ViewDiagResult, so it affects every
            // later reader of that setting, not just this instance.
            XmlDocument strXmlDoc = new XmlDocument();
            strXmlDoc.XmlResolver = null;
            strXmlDoc.LoadXml(strXML);
            // Falls back to the positioner signature node; if neither exists, the OuterXml access
            // below throws to the caller.
            XmlNode signatureResultNode = strXmlDoc.SelectSingleNode(SignatureConstant.SIG_SignatureResult);
            if (signatureResultNode == null)
            {
                signatureResultNode = strXmlDoc.SelectSingleNode(SignatureConstant.SIG_PositionerSignature);
            }

            SignatureData signature = new SignatureData();
            signature.Data = signatureResultNode.OuterXml;
            // Both IDs default to the PST2 constant. Only DeviceTypeID is replaced by the TestLog
            // ManufacturerID, and a missing TestLog node is ignored by the empty catch.
            signature.DeviceTypeID = SignatureConstant.SIG_PST2;
            signature.ManufacturerID = SignatureConstant.SIG_PST2;
            try
            {
                XmlAttribute deviceType = strXmlDoc.SelectSingleNode(SignatureConstant.TestLogTestLog).Attributes["ManufacturerID"];
                if (deviceType != null)
                {
                    signature.DeviceTypeID = deviceType.Value;
                }
            }
            catch { }

            // The entry's SignatureType and Results decide the branch and values in
            // GetDataAnlysisResult.
            SignatureResultEntry cal = new SignatureResultEntry(signature, 1);
            // m_strXml keeps the Data of the entry's SignatureData for GetSignResultXml.
            m_strXml = cal.SignatureData.Data;

            #region 气源压力单位获取，用于显示压力点
            string pressUnit = SignatureConstant.SIG_PressUnit_PSI;
            // If neither settings node exists, the attribute lookup below throws.
            XmlNode pressUnitNode = strXmlDoc.SelectSingleNode(SignatureConstant.SIG_Settings);
            if (pressUnitNode == null)
            {
                pressUnitNode = strXmlDoc.SelectSingleNode(SignatureConstant.SIG_PositionerSignatureSettings);
            }
            XmlAttribute pressAttribute = pressUnitNode.Attributes[SignatureConstant.SIG_PressUnit];
            if (pressAttribute == null)
            {
                pressUnit = string.Empty;
                pressAttribute = pressUnitNode.Attributes[SignatureConstant.SIG_PressUnit2];
            }
            if (pressAttribute != null)
            {
                pressUnit = pressAttribute.Value;
            }
            // The unit passed on follows the DTM setting assigned at the start of this method,
            // replacing the attribute value read above. bar and kPa map to their constants, and
            // any other setting maps to PSI.
            if (ViewDiagResult.DTMSettingPressureUnitType == EPressureUnitType.bar)
            {
                pressUnit = SignatureConstant.SIG_PressUnit_BAR;
            }
            else if (ViewDiagResult.DTMSettingPressureUnitType == EPressureUnitType.kPa)
            {
                pressUnit = SignatureConstant.SIG_PressUnit_KPa;
            }
            else
            {
                pressUnit = SignatureConstant.SIG_PressUnit_PSI;
            }
            #endregion

            m_pRstList.Clear();
            string strRst = GetDataAnlysisResult(cal, pressUnit, m_pRstList);
            // The array is a snapshot of the list, holding only the values added by this call.
            m_fRstBuff = m_pRstList.ToArray();
            return strRst;
        }

        /// <summary>
        /// Returns the array taken by the last GetSignResult, or null before the first call.
        /// </summary>
        public float[] getResultArray()
        {
            return m_fRstBuff;
        }       

        /// <summary>
        /// Set by every analysis, including direct calls to GetDataAnlysisResult.
        /// </summary>
        public string getResultString()
        {
            return m_strRst;
        }

        public string GetExtSignatureFricitonArray()
        {
            return m_strExtSigFrictionArray;
        }

        public string ExtractExtSigDetailTrendPoints()
        {
            return m_sExtSigDetailTrendPoints;
        }

        
        /// <summary>
        /// 获取刷新摩擦力曲线所对应的参数值
        /// </summary>
        /// <param name="sline1"></param>
        /// <param name="sline2"></param>
        /// <returns></returns>
        public float[] GetSignOVDFrictionResult(string sline1, string sline2)
        {
            // The result comes straight from FrictionAnalysisTool and touches none of this
            // instance's fields.
            return FrictionAnalysisTool.InterpolationCalculateOVDFriction(sline1, sline2);
        }

        /// <summary>
        /// 获取签名诊断参数，供antilock.dll调用
        /// 以及供STT3 DTMConfig.dll控件刷新内部签名参数。
        /// </summary>
        /// <param name="sCal"></param>
        /// <param name="presUnit"></param>
        /// <param name="fRst"></param>
        /// <returns></returns>
        public string GetDataAnlysisResult(SignatureResultEntry sCal, string presUnit, List<float> fRst)
        {
            // resultDesc is the labelled text returned and logged. m_strRst gets the same values
            // as bare fields, each followed by E.s, and fRst gets them as floats.
            string resultDesc = E.A;

            // Each branch resets m_strRst and rebuilds it. A test type that matches no branch
            // leaves m_strRst and fRst as they were and returns resultDesc at its starting value.
            if (sCal.SignatureType == SignatureType.StandardSignatureTest || sCal.SignatureType == SignatureType.ExtendSignatureTest)
            {
                m_strRst = E.A;
                string resultString = E.A;
                ExtSigTestResult standSigResult = sCal.Results as ExtSigTestResult;

                // The first eight names in SigTest_ResultProperties are read by reflection in
                // index order. That order fixes each value's position in fRst and m_strRst.
                for (int i = 0; i < 8; i++)
                {
                    float fTemp = 0;
                    string fRstString = E.A;
                    
                    string psr_Reault = ReflectUtil.GetFloatObjectProperty(standSigResult, ReportConstants.SigTest_ResultProperties[i]);
                    #region【解析计算测试结果】
                    // When a property has no value, -1 is added to fRst. fRst therefore holds eight
                    // values, matching the eight fields in m_strRst.
                    if (E.b != psr_Reault)
                    {
                        fTemp = SytaNix.ToolUtility.FloatCultureParse(psr_Reault);
                        fRst.Add(fTemp);
                        //签名中弹压水平位移取值是0-1范围，因此SVI2/3/Cosmos要对此变量的显示乘以100
                        if ((3 == i) || (5 == i) || (7 == i)) //【3,5,7】分别表示Spring_Calibration(%) 、Dual_Action_Range_(%)、Total_FeedBack_Travel_(%)，即灰色区域的数值
                        {
                            // Indices 3, 5 and 7 use E3 form with no unit. The others follow the
                            // pressure unit: 12.25 becomes 12.25 in bar, 1.225E+001 in PSI and 12
                            // in kPa.
                            fRstString = string.Format(CultureInfo.InvariantCulture, "{0:E3}", fTemp);
                            resultString += ReportConstants.SigTest_ResultProperties[i] + E.C + fRstString + E.P;
                        }
                        else
                        {
                            // These are exact string comparisons. If presUnit matches none of the
                            // three constants, fRstString keeps its starting value.
                            if (SignatureConstant.SIG_PressUnit_BAR == presUnit)
                            {
                                fRstString =string.Format(CultureInfo.InvariantCulture, "{0:f2}", fTemp);
                            }
                            else if (SignatureConstant.SIG_PressUnit_PSI == presUnit)
                            {
                                fRstString =string.Format(CultureInfo.InvariantCulture, "{0:E3}", fTemp);
                            }
                            else if (SignatureConstant.SIG_PressUnit_KPa == presUnit)
                            {
                                fRstString =string.Format(CultureInfo.InvariantCulture, "{0:f0}", fTemp);
                            }
                            resultString += ReportConstants.SigTest_ResultProperties[i] + E.C + fRstString + E.n + presUnit + E.DD;
                        }
                    }
                    else
                    {
                        fRstString = E.b;
                        fRst.Add(-1);
                        resultString += ReportConstants.SigTest_ResultProperties[i] + E.C + psr_Reault + E.DD;
                    }
                    #endregion
                    //将解析出来的结果存储到联合签名的BUFF
                    m_strRst += fRstString + E.s;
                }
                // The eight labelled entries join resultDesc together after the loop.
                resultDesc += resultString;

                //读取拟合摩擦力点的数组
                if (sCal.SignatureType == SignatureType.ExtendSignatureTest)
                {
                    // For extended tests the trend string is the interpolated friction array
                    // followed by each extracted engineer-point string, each piece followed by
                    // E.s. The friction array alone stays in m_strExtSigFrictionArray for
                    // GetExtSignatureFricitonArray.
                    m_sExtSigDetailTrendPoints = E.A;
                    //计算拟合摩擦力点的数组
                    m_strExtSigFrictionArray = SignatureInformationExtractUtil.InterpolationCalculateExtSigFriction(sCal);

                    List<string> strExtSigInfoArray = new List<string>();
                    //提取额外6种类型摩擦力参数
                    strExtSigInfoArray = SignatureInformationExtractUtil.ExtractExtSigEngineerPoints(sCal);

                    //LIST转字符串
                    m_sExtSigDetailTrendPoints = m_sExtSigDetailTrendPoints + m_strExtSigFrictionArray + E.s;
                    for (int j = 0; j < strExtSigInfoArray.Count; j++)
                    {
                        m_sExtSigDetailTrendPoints = m_sExtSigDetailTrendPoints + strExtSigInfoArray[j] + E.s;
                    }
                }
            }
            else if (sCal.SignatureType == SignatureType.RampTest)
            {
                m_strRst = E.A;
                string resultString = E.A;
                int flag = 0;//迭代进度
                int flag1 = 0;//以行为单位的进度

                string strTemp=E.A;

                #region【计算Ramp_Test】
                // Properties are visited in reflection order. Any value whose text does not parse
                // as a float is skipped, so fRst gains a varying number of leading values before
                // the per-step ones.
                foreach (System.Reflection.PropertyInfo p in sCal.Results.GetType().GetProperties())
                {
                    if (p.GetValue(sCal.Results, null) != null)
                    {
                        float fTemp = 0;
                        // flag1 counts only properties with a non-null value. The 5th, 6th and 7th
                        // of those are skipped, so a null property shifts which ones fall in that
                        // range.
                        flag1++;
                        if (flag1 < 5 || flag1 > 7)
                        {
                            if (SytaNix.ToolUtility.FloatCultureParse(p.GetValue(sCal.Results, null).ToString(), out fTemp))
                            {
                                #region【将解析结果存储到结果列表里面】
                                fRst.Add(fTemp);
                                strTemp = string.Format(CultureInfo.InvariantCulture, "{0:E3}", fTemp);
                                resultString += p.Name + E.C + strTemp + E.P;
                                m_strRst = m_strRst + strTemp + E.s;
                                #endregion
                            }
                            flag++;
                        }
                    }
                }
                resultDesc += resultString;
                #endregion

                //获取算法计算结果
                flag--;
                // Each step adds three values to fRst (maximum, minimum and average error) and
                // four fields to m_strRst, the first being the direction key. A Results object
                // that is not a RampTestResult makes the cast null and throws.
                foreach (RampTestStepResult step in (sCal.Results as RampTestResult).StepResults)//迭代
                {
                    float fTemp = 0;
                    string strKey = step.IsUp ? E.t : E.T;
                    resultDesc += (strKey + E.DD);
                    m_strRst = m_strRst + strKey + E.s;

                    #region【步骤1】
                    fTemp = step.MaxError;
                    fRst.Add(fTemp);
                    strTemp = string.Format(CultureInfo.InvariantCulture, "{0:E3}", fTemp);
                    resultDesc += (E.u + strTemp + E.x);
                    m_strRst = m_strRst + strTemp + E.s;
                    #endregion

                    #region【步骤2】
                    fTemp = step.MinError;
                    fRst.Add(fTemp);
                    strTemp = string.Format(CultureInfo.InvariantCulture, "{0:E3}", fTemp);
                    resultDesc += (E.v + strTemp + E.x);
                    m_strRst = m_strRst + strTemp + E.s;
                    #endregion

                    #region【步骤3】
                    fTemp = step.AverageError;
                    fRst.Add(fTemp);
                    strTemp = string.Format(CultureInfo.InvariantCulture, "{0:E3}", fTemp);
                    resultDesc += (E.w + strTemp + E.x);
                    m_strRst = m_strRst + strTemp + E.s;
                    #endregion
                }
            }
            else if (sCal.SignatureType == SignatureType.PFCTest)
            {
                m_strRst = E.A;
                string resultString = E.A;
                int flag = 0;//迭代进度
                int flag1 = 0;//以行为单位的进度

                string strTemp = E.A;
                string format = "{0:E3}";

                #region【计算ppc_Test】
                // Same property walk and skipped positions as the Ramp branch, here with the
                // shared E3 format string.
                foreach (System.Reflection.PropertyInfo p in sCal.Results.GetType().GetProperties())
                {
                    if (p.GetValue(sCal.Results, null) != null)
                    {
                        float fTemp = 0;
                        flag1++;
                        if (flag1 < 5 || flag1 > 7)
                        {
                            if (SytaNix.ToolUtility.FloatCultureParse(p.GetValue(sCal.Results, null).ToString(), out fTemp))
                            {
                                #region【将解析结果存储到结果列表里面】
                                fRst.Add(fTemp);
                                strTemp = string.Format(CultureInfo.InvariantCulture, format, fTemp);
                                resultString += p.Name + E.C + strTemp + E.P;
                                m_strRst += strTemp + E.s;
                                #endregion
                            }
                            flag++;
                        }
                    }
                }
                #endregion

                //获取算法计算结果
                foreach (PFCTestStepResult step in (sCal.Results as PFCTestResult).StepResults)//迭代
                {
                    float fTemp = 0;
                    // Per step this adds the same direction key and three errors as the Ramp
                    // branch, but each description line carries presUnit after the value.
                    string strKey = step.IsUp ? E.t : E.T;
                    resultDesc += (strKey + E.DD);
                    m_strRst += (strKey + E.s);

                    #region【步骤1】
                    fTemp = step.MaxError;
                    fRst.Add(fTemp);
                    strTemp = string.Format(CultureInfo.InvariantCulture, format, fTemp);
                    resultDesc += (E.u + strTemp + presUnit + E.DD);
                    m_strRst += (strTemp + E.s);
                    #endregion

                    #region【步骤2】
                    fTemp = step.MinError;
                    fRst.Add(fTemp);
                    strTemp = string.Format(CultureInfo.InvariantCulture, format, fTemp);
                    resultDesc += (E.v + strTemp + presUnit + E.DD);
                    m_strRst += (strTemp + E.s);
                    #endregion

                    #region【步骤3】
                    fTemp = step.AverageError;
                    fRst.Add(fTemp);
                    strTemp = string.Format(CultureInfo.InvariantCulture, format, fTemp);
                    resultDesc += (E.w + strTemp + presUnit + E.DD);
                    m_strRst += (strTemp + E.s);
                    #endregion
                }
            }
            else if (sCal.SignatureType == SignatureType.StepTest)
            {
                string avgError = E.A;
                string resultString = E.A;

                float fTemp = 0;
                string detialStepTime;
                m_strRst = E.A;

                //①获取算法计算结果
                foreach (StepTestStepResult step in (sCal.Results as StepTestResult).StepResults)//迭代
                { 
                    #region【当前步骤】
                    // Each step adds seven values to fRst and seven fields to m_strRst, in this
                    // order: start, end, max overshoot, average error, T86, T63 and Td. With two
                    // steps fRst receives 14 values.
                    fTemp = 0;
                    fTemp = step.Start;
                    fRst.Add(fTemp);
                    detialStepTime = string.Format(CultureInfo.InvariantCulture, "{0:E3}", fTemp);
                    resultString += E.y + detialStepTime + E.x;
                    m_strRst = m_strRst + detialStepTime + E.s;
                    #endregion

                    #region【下一步骤】
                    fTemp = 0;
                    fTemp = step.End;
                    fRst.Add(fTemp);
                    detialStepTime = string.Format(CultureInfo.InvariantCulture, "{0:E3}", fTemp);
                    resultString += E.z + detialStepTime + E.x;
                    m_strRst = m_strRst + detialStepTime + E.s;
                    #endregion

                    #region【超程】
                    fTemp = 0;
                    fTemp = step.MaxOvershoot;
                    fRst.Add(fTemp);
                    detialStepTime = string.Format(CultureInfo.InvariantCulture, "{0:E3}", fTemp);
                    resultString += E.A1 + detialStepTime + E.x;
                    m_strRst = m_strRst + detialStepTime + E.s;
                    #endregion

                    #region【平均】
                    fTemp = 0;
                    fTemp = step.AverageError;
                    fRst.Add(fTemp);
                    detialStepTime = string.Format(CultureInfo.InvariantCulture, "{0:E3}", fTemp);
                    resultString += E.a1 + detialStepTime + E.x;
                    m_strRst = m_strRst + detialStepTime + E.s;
                    #endregion

                    #region【t86】
                    fTemp = 0;
                    System.Nullable<float> tempValue;

                    tempValue = step.T86;
                    // A missing T86 appears as E.b in both strings and as -1 in fRst, which keeps
                    // seven values per step; T63 and Td below follow the same rule.
                    string t86detailTime = tempValue.HasValue ? string.Format(CultureInfo.InvariantCulture, "{0:E3}", tempValue.Value) : E.b;
                    avgError = t86detailTime;
                    if (E.b != avgError)
                    {
                        fRst.Add(step.T86.Value);
                        resultString += E.B1 + avgError + E.P1;
                    }
                    else
                    {
                        fRst.Add(-1);
                        resultString += E.B1 + avgError + E.DD;
                    }
                    m_strRst = m_strRst + avgError + E.s;
                    #endregion

                    #region【t63】
                    fTemp = 0;

                    tempValue = step.T63;
                    string t63detailTime = tempValue.HasValue ? string.Format(CultureInfo.InvariantCulture, "{0:E3}", tempValue.Value) : E.b;
                    avgError = t63detailTime;
                    if (E.b != avgError)
                    {
                        fRst.Add(step.T63.Value);
                        resultString += E.C1 + avgError + E.P1;
                    }
                    else
                    {
                        fRst.Add(-1);
                        resultString += E.C1 + avgError + E.DD;
                    }
                    m_strRst = m_strRst + avgError + E.s;
                    #endregion

                    #region【td】
                    fTemp = 0;
                    tempValue = step.Td;
                    string tddetailTime = tempValue.HasValue ? string.Format(CultureInfo.InvariantCulture, "{0:E3}", tempValue.Value) : E.b;
                    avgError = tddetailTime;
                    if (E.b != avgError)
                    {
                        fRst.Add(step.Td.Value);
                        resultString += E.c1 + avgError + E.P1;
                    }
                    else
                    {
                        fRst.Add(-1);
                        resultString += E.c1 + avgError + E.DD;
                    }
                    m_strRst = m_strRst + avgError + E.s;
                    #endregion
                }
                resultDesc += resultString;
            }

            //记录日志
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            LogWriter Logwriter = new LogWriter();
            Logwriter.WriteBusinessLog(strMethodName, 0.0F, resultDesc);
            return resultDesc;
        }//GetDataAnlysisResult
    }//CalSignResultClass
}
