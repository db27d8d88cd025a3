/*
 * Converts the result nodes of a signature XML document into a typed TestResult.
 * ExtractSignatureTestResults chooses an extractor by test type. Step tests read per-step timing
 * values. Ramp and PFC tests read per-step errors plus hysteresis and linearity summaries.
 * Standard and extended signature tests read a spring-range and friction summary, whose pressure
 * values are converted to the unit set in ViewDiagResult. Missing nodes give a partly or wholly
 * empty result object, and only an unlisted type yields null.
 */
using System;
using System.Xml;

using SytaNix;

using DataAnalysisInterface;

namespace DataAnalysisModule
{
    /// <summary>
    /// XmlStoredPressureUnitType is static, so the whole process shares one value. Each new
    /// SignatureResultEntry overwrites it, and it holds the unit of the last file loaded.
    /// </summary>
    public static class SignatureResultExtractUtil
    {
        /// <summary>
        /// 当读取xml采集文件时产生，为该xml采集文件中压力的真实单位类型
        /// 该属性直接用于读取节点内的压力值时转化数据，如果值不为起始值，则同时需要转换为当前单位类型
        /// </summary>
        public static EPressureUnitType XmlStoredPressureUnitType { get; set; }

        #region Extraction of specific signature results
        static StepTestResult ExtractStepTestResult(XmlDocument xmlDoc)
        {
            StepTestResult result = new StepTestResult();
            // An empty node list gives a result with no steps, and CalculateSumResults still runs
            // over it.
            XmlNodeList stepResultNodes = xmlDoc.SelectNodes(ModuleStringUtil.XPath.Signature.SignatureStepsResult);
            if (stepResultNodes == null)
            {
                return result;
            }

            // Each matched node becomes one step result, in document order. Start, End,
            // MaxOvershoot and AverageError use the plain float reader, while the timing and
            // velocity values use ExtractFloatObjectValue, the same nullable reader the summary
            // code below checks against null.
            foreach (XmlNode node in stepResultNodes)
            {
                StepTestStepResult stepResult = new StepTestStepResult();
                stepResult.Start = XMLExtractUtil.ExtractFloatValue(node, ModuleStringUtil.XPath.Signature.StepStart);
                stepResult.End = XMLExtractUtil.ExtractFloatValue(node, ModuleStringUtil.XPath.Signature.StepEnd);
                stepResult.MaxOvershoot = XMLExtractUtil.ExtractFloatValue(node, ModuleStringUtil.XPath.Signature.StepMaxOverShoot);
                stepResult.AverageError = XMLExtractUtil.ExtractFloatValue(node, ModuleStringUtil.XPath.Signature.StepAverageError);
                stepResult.T63 = XMLExtractUtil.ExtractFloatObjectValue(node, ModuleStringUtil.XPath.Signature.StepT63);
                stepResult.T86 = XMLExtractUtil.ExtractFloatObjectValue(node, ModuleStringUtil.XPath.Signature.StepT86);
                stepResult.Td = XMLExtractUtil.ExtractFloatObjectValue(node, ModuleStringUtil.XPath.Signature.StepTd);
                stepResult.StrokeTime = XMLExtractUtil.ExtractFloatObjectValue(node, ModuleStringUtil.XPath.Signature.StepStrokeTime);
                stepResult.Velocity = XMLExtractUtil.ExtractFloatObjectValue(node, ModuleStringUtil.XPath.Signature.StepVelocity);

                result.StepResults.Add(stepResult);
            }

            result.CalculateSumResults();

            return result;
        }

        /// <summary>
        /// Only the summary node is read. The spring ranges and the three friction pressures are
        /// converted, and the three friction force values are kept as stored.
        /// </summary>
        static ExtSigTestResult ExtractExtSigTestResult(XmlDocument xmlDoc, EPressureUnitType sigPressUnit)
        {
            ExtSigTestResult result = new ExtSigTestResult();
            XmlNode summaryNode = xmlDoc.SelectSingleNode(ModuleStringUtil.XPath.Signature.SignatureSummaryResult);
            if (summaryNode == null)
            {
                return result;
            }

            result.HighSpringRange = XMLExtractUtil.ExtractFloatObjectValue(summaryNode, ModuleStringUtil.XPath.Signature.SpringRangeHigh);
            result.LowSpringRange = XMLExtractUtil.ExtractFloatObjectValue(summaryNode, ModuleStringUtil.XPath.Signature.SpringRangeLow);
            result.MaxFriction = XMLExtractUtil.ExtractFloatObjectValue(summaryNode, ModuleStringUtil.XPath.Signature.MaxFriction);
            result.AverageFriction = XMLExtractUtil.ExtractFloatObjectValue(summaryNode, ModuleStringUtil.XPath.Signature.AverageFriction);
            result.MinFriction = XMLExtractUtil.ExtractFloatObjectValue(summaryNode, ModuleStringUtil.XPath.Signature.MinFriction);
            result.MaxFrictionPress = XMLExtractUtil.ExtractFloatObjectValue(summaryNode, ModuleStringUtil.XPath.Signature.MaxFrictionPress);
            result.AverageFrictionPress = XMLExtractUtil.ExtractFloatObjectValue(summaryNode, ModuleStringUtil.XPath.Signature.AverageFrictionPress);
            result.MinFrictionPress = XMLExtractUtil.ExtractFloatObjectValue(summaryNode, ModuleStringUtil.XPath.Signature.MinFrictionPress);

            // 当采集数据的压力单位与当前设置压力单位不一样时，需要转换为当前单位类型
            if(sigPressUnit != ViewDiagResult.DTMSettingPressureUnitType)
            {
                // Each pressure value is converted only when present, and is replaced only if
                // PressureDataSwitch reports success; otherwise it stays in the file's unit. rs is
                // shared across the calls, and each successful call overwrites it before it is
                // copied.
                float rs = 0f;
                if(result.HighSpringRange != null)
                {
                    if(PressureSwitch.PressureDataSwitch(sigPressUnit, result.HighSpringRange.Value, ViewDiagResult.DTMSettingPressureUnitType, out rs))
                    {
                        result.HighSpringRange = rs;
                    }
                }
                if(result.LowSpringRange != null)
                {
                    if(PressureSwitch.PressureDataSwitch(sigPressUnit, result.LowSpringRange.Value, ViewDiagResult.DTMSettingPressureUnitType, out rs))
                    {
                        result.LowSpringRange = rs;
                    }
                }
                if(result.MaxFrictionPress != null)
                {
                    if(PressureSwitch.PressureDataSwitch(sigPressUnit, result.MaxFrictionPress.Value, ViewDiagResult.DTMSettingPressureUnitType, out rs))
                    {
                        result.MaxFrictionPress = rs;
                    }
                }
                if (result.AverageFrictionPress != null)
                {
                    if (PressureSwitch.PressureDataSwitch(sigPressUnit, result.AverageFrictionPress.Value, ViewDiagResult.DTMSettingPressureUnitType, out rs))
                    {
                        result.AverageFrictionPress = rs;
                    }
                }
                if (result.MinFrictionPress != null)
                {
                    if (PressureSwitch.PressureDataSwitch(sigPressUnit, result.MinFrictionPress.Value, ViewDiagResult.DTMSettingPressureUnitType, out rs))
                    {
                        result.MinFrictionPress = rs;
                    }
                }
            }

            return result;
        }

        static RampTestResult ExtractRampTestResult(XmlDocument xmlDoc)
        {
            RampTestResult result = new RampTestResult();
            XmlNodeList stepResultNodes = xmlDoc.SelectNodes(ModuleStringUtil.XPath.Signature.SignatureStepsResult);
            if (stepResultNodes == null)
            {
                return result;
            }

            foreach (XmlNode node in stepResultNodes)
            {
                RampTestStepResult stepResult = new RampTestStepResult();
                stepResult.IsUp = XMLExtractUtil.ExtractBoolValue(node, ModuleStringUtil.XPath.Signature.StepIsUp);
                // Per-step errors are rounded to two decimals, so 1.23456 becomes 1.23 before the
                // cast back to float.
                stepResult.MaxError = (float)Math.Round(XMLExtractUtil.ExtractFloatValue(node, ModuleStringUtil.XPath.Signature.StepMaxError), 2);
                stepResult.MinError = (float)Math.Round(XMLExtractUtil.ExtractFloatValue(node, ModuleStringUtil.XPath.Signature.StepMinError), 2);
                stepResult.AverageError = (float)Math.Round(XMLExtractUtil.ExtractFloatValue(node, ModuleStringUtil.XPath.Signature.StepAverageError), 2);
                result.StepResults.Add(stepResult);
            }

            // When the summary node is missing, the method returns the steps alone without calling
            // CalculateSumResults.
            XmlNode summaryNode = xmlDoc.SelectSingleNode(ModuleStringUtil.XPath.Signature.SignatureSummaryResult);
            if (summaryNode == null)
            {
                return result;
            }

            // Hysteresis and linearity are read only when there are at least two step nodes; with
            // zero or one, those fields keep the result's defaults.
            if (stepResultNodes.Count >= 2)
            {
                result.MaxHysteresis = (float)Math.Round(XMLExtractUtil.ExtractFloatValue(summaryNode, ModuleStringUtil.XPath.Signature.MaxHysteresis), 2);
                result.MinHysteresis = (float)Math.Round(XMLExtractUtil.ExtractFloatValue(summaryNode, ModuleStringUtil.XPath.Signature.MinHysteresis), 2);
                result.AverageHysteresis = (float)Math.Round(XMLExtractUtil.ExtractFloatValue(summaryNode, ModuleStringUtil.XPath.Signature.AverageHysteresis), 2);
                result.MaxLinearity = (float)Math.Round(XMLExtractUtil.ExtractFloatValue(summaryNode, ModuleStringUtil.XPath.Signature.MaxLinearity), 2);
                result.MinLinearity = (float)Math.Round(XMLExtractUtil.ExtractFloatValue(summaryNode, ModuleStringUtil.XPath.Signature.MinLinearity), 2);
                result.AverageLinearity = (float)Math.Round(XMLExtractUtil.ExtractFloatValue(summaryNode, ModuleStringUtil.XPath.Signature.AverageLinearity), 2);
            }

            result.CalculateSumResults();
            return result;
        }

        /// <summary>
        /// This follows the same flow as the ramp extractor.
        /// </summary>
        static PFCTestResult ExtractPFCTestResult(XmlDocument xmlDoc, EPressureUnitType pressureUnitType)
        {
            PFCTestResult result = new PFCTestResult();
            XmlNodeList stepResultNodes = xmlDoc.SelectNodes(ModuleStringUtil.XPath.Signature.SignatureStepsResult);
            if (stepResultNodes == null)
            {
                return result;
            }

            foreach (XmlNode node in stepResultNodes)
            {
                PFCTestStepResult stepResult = new PFCTestStepResult();
                stepResult.IsUp = XMLExtractUtil.ExtractBoolValue(node, ModuleStringUtil.XPath.Signature.StepIsUp);
                // Per-step errors keep three decimals here, so 0.12345 becomes 0.123, while the
                // summary values below keep two.
                stepResult.MaxError = (float)Math.Round(XMLExtractUtil.ExtractFloatValue(node, ModuleStringUtil.XPath.Signature.StepMaxError), 3);
                stepResult.MinError = (float)Math.Round(XMLExtractUtil.ExtractFloatValue(node, ModuleStringUtil.XPath.Signature.StepMinError), 3);
                stepResult.AverageError = (float)Math.Round(XMLExtractUtil.ExtractFloatValue(node, ModuleStringUtil.XPath.Signature.StepAverageError), 3);
                result.StepResults.Add(stepResult);
            }

            XmlNode summaryNode = xmlDoc.SelectSingleNode(ModuleStringUtil.XPath.Signature.SignatureSummaryResult);
            if (summaryNode == null)
            {
                return result;
            }

            if (stepResultNodes.Count >= 2)
            {
                result.MaxHysteresis = (float)Math.Round(XMLExtractUtil.ExtractFloatValue(summaryNode, ModuleStringUtil.XPath.Signature.MaxHysteresis), 2);
                result.MinHysteresis = (float)Math.Round(XMLExtractUtil.ExtractFloatValue(summaryNode, ModuleStringUtil.XPath.Signature.MinHysteresis), 2);
                result.AverageHysteresis = (float)Math.Round(XMLExtractUtil.ExtractFloatValue(summaryNode, ModuleStringUtil.XPath.Signature.AverageHysteresis), 2);
                result.MaxLinearity = (float)Math.Round(XMLExtractUtil.ExtractFloatValue(summaryNode, ModuleStringUtil.XPath.Signature.MaxLinearity), 2);
                result.MinLinearity = (float)Math.Round(XMLExtractUtil.ExtractFloatValue(summaryNode, ModuleStringUtil.XPath.Signature.MinLinearity), 2);
                result.AverageLinearity = (float)Math.Round(XMLExtractUtil.ExtractFloatValue(summaryNode, ModuleStringUtil.XPath.Signature.AverageLinearity), 2);
            }

            result.CalculateSumResults();
            return result;
        }
        #endregion

        #region Exported functions
        public static TestResult ExtractSignatureTestResults(XmlDocument xmlDoc, SignatureType type, EPressureUnitType pressureUnitType)
        {
            // Standard and extended signature tests share one extractor. Any SignatureType value
            // not listed returns null, so Results on an entry can be null.
            switch (type)
            {
                case SignatureType.StepTest:
                    return ExtractStepTestResult(xmlDoc);
                case SignatureType.RampTest:
                    return ExtractRampTestResult(xmlDoc);
                case SignatureType.PFCTest:
                    return ExtractPFCTestResult(xmlDoc, pressureUnitType);

                case SignatureType.StandardSignatureTest:
                case SignatureType.ExtendSignatureTest:
                    return ExtractExtSigTestResult(xmlDoc, pressureUnitType);
                default:
                    return null;
            }
        }
        #endregion
    }
}
