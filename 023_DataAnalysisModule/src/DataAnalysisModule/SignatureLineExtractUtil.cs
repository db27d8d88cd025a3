using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using SytaNix;

namespace DataAnalysisModule
{
    /// <summary>
    /// Reads the lines the chart draws from a signature test document: one line per Step, from
    /// its Points (x,y pairs).
    /// </summary>
    public static class SignatureLineExtractUtil
    {
        /// <summary>
        /// The lines of every step. For the signature tests the pressure (x) is converted from the
        /// stored unit to the unit the host shows.
        /// </summary>
        public static List<PointF[]> ExtractSignatureLines(XmlDocument xmlDoc, SignatureType type, SignatureSource source, EPressureUnitType pressureUnit)
        {
            List<PointF[]> lines = new List<PointF[]>();
            foreach (XmlNode step in xmlDoc.SelectNodes(SignatureConstant.SIG_SignatureStep))
            {
                float[] values = ReadValues(step, BizPhysics.STEP_VALUES);
                if (values != null)
                {
                    lines.Add(ToDisplayUnit(ToPoints(values), type, pressureUnit));
                }
            }
            return lines;
        }

        /// <summary>
        /// The lines of every step after the smoothing the calculation applies.
        /// </summary>
        public static List<PointF[]> ExtractSignatureLinesBysmoothFilter(XmlDocument xmlDoc, SignatureType type, SignatureSource source, EPressureUnitType pressureUnit)
        {
            DataAnalysisConfig config = new DataAnalysisConfig();
            int averagingSize = Convert.ToInt32(config.getAveragingSize());
            int windowSize = Convert.ToInt32(config.getWindowSize());
            List<PointF[]> lines = new List<PointF[]>();
            foreach (XmlNode step in xmlDoc.SelectNodes(SignatureConstant.SIG_SignatureStep))
            {
                float[] values = ReadValues(step, BizPhysics.STEP_VALUES);
                if (values != null)
                {
                    float[] smoothed = SignatureTestResultCalculatorUtil.Smooth(SignatureTestResultCalculatorUtil.FilterDuplicatedPoint(values), averagingSize, windowSize);
                    lines.Add(ToDisplayUnit(ToPoints(smoothed), type, pressureUnit));
                }
            }
            return lines;
        }

        /// <summary>
        /// The time, position lines of the steps: their StepPoints when given, else their Points.
        /// </summary>
        public static List<PointF[]> ExtractSignatureStepLines(XmlDocument xmlDoc, SignatureType type, SignatureSource source)
        {
            List<PointF[]> lines = new List<PointF[]>();
            foreach (XmlNode step in xmlDoc.SelectNodes(SignatureConstant.SIG_SignatureStep))
            {
                float[] values = ReadValues(step, BizPhysics.SINGAL_SECOND_INTERY) ?? ReadValues(step, BizPhysics.STEP_VALUES);
                if (values != null)
                {
                    lines.Add(ToPoints(values));
                }
            }
            return lines;
        }

        /// <summary>
        /// The setpoint of each step over its time: the start value at the first time, the jump to
        /// the end value, held to the last time.
        /// </summary>
        public static List<PointF[]> ExtractSetPointLines(XmlDocument xmlDoc, SignatureSource source)
        {
            List<PointF[]> lines = new List<PointF[]>();
            foreach (XmlNode step in xmlDoc.SelectNodes(SignatureConstant.SIG_SignatureStep))
            {
                float[] values = ReadValues(step, BizPhysics.STEP_VALUES);
                XmlAttribute start = step.Attributes[BizPhysics.SINGAL_START];
                XmlAttribute end = step.Attributes[BizPhysics.SINGALE_END];
                if (values == null || values.Length < 2 || start == null || end == null)
                {
                    continue;
                }
                float first = values[0];
                float last = values[values.Length - 2];
                float from = ToolUtility.FloatCultureParse(start.Value);
                float to = ToolUtility.FloatCultureParse(end.Value);
                lines.Add(new[] { new PointF(first, from), new PointF(first, to), new PointF(last, to) });
            }
            return lines;
        }

        public static List<PointF[]> ExtractSetPointStepLines(XmlDocument xmlDoc, SignatureSource source)
        {
            return ExtractSetPointLines(xmlDoc, source);
        }

        /// <summary>
        /// A valve is air to open when its position rises with the signal between the first pair
        /// (x1, y1) and the last pair (x2, y2).
        /// </summary>
        public static bool IsAirToOpen(float x1, float y1, float x2, float y2)
        {
            return (x2 - x1) * (y2 - y1) >= 0;
        }

        /// <summary>
        /// The signal as a position in percent: itself for air to open, else 100 less it.
        /// </summary>
        public static float GetConvertPositionForSignal(float signal, bool isAirToOpen)
        {
            return isAirToOpen ? signal : 100f - signal;
        }

        /// <summary>
        /// The x,y values of the step's node at xpath; null when it is missing or empty.
        /// </summary>
        internal static float[] ReadValues(XmlNode step, string xpath)
        {
            XmlNode node = step.SelectSingleNode(xpath);
            if (node == null || node.InnerText.Trim().Length == 0)
            {
                return null;
            }
            return ToolUtility.ParseFloatList(node.InnerText);
        }

        private static PointF[] ToPoints(float[] values)
        {
            PointF[] points = new PointF[values.Length / 2];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = new PointF(values[2 * i], values[2 * i + 1]);
            }
            return points;
        }

        private static PointF[] ToDisplayUnit(PointF[] points, SignatureType type, EPressureUnitType pressureUnit)
        {
            if (type != SignatureType.StandardSignatureTest && type != SignatureType.ExtendSignatureTest)
            {
                return points;
            }
            PointF[] converted;
            if (PressureSwitch.PressureDataSwitch(pressureUnit, points, ViewDiagResult.DTMSettingPressureUnitType, out converted, type) && converted != null)
            {
                return converted;
            }
            return points;
        }
    }
}
