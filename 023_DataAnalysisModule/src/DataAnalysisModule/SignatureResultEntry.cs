/*
 * Builds one chartable record for a recorded valve signature. The constructor parses the XML in
 * SignatureData.Data, settles the test type, runs the manufacturer calculator, then pulls results,
 * settings, plot lines and the start time from a second parse. It writes the pressure unit read
 * from the XML into the static SignatureResultExtractUtil.XmlStoredPressureUnitType before any
 * result or line is extracted, so that static holds the unit of the most recently constructed
 * entry. The two display lists start empty for callers to fill with chart series, whose thickness
 * HighlightLines and DeHighlightLines switch, while Label, SheetName and ToolTip are computed on
 * each read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using C1.Win.C1Chart;

using SytaNix;
using SytaNix.Signature;

using DataAnalysisInterface;
using System.Xml;


namespace DataAnalysisModule
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class SignatureResultEntry
    {
        /// <summary>
        /// for UI usage, an entry in a List form
        /// </summary>
        public List<System.Tuple<string, string>> SettingList;

        /// <summary>
        /// for UI usage, an entry in a List form
        /// </summary>
        public List<System.Tuple<string, string>> SettingListNoTranslation;

        /// <summary>
        /// An entry's colour is picked by its index modulo the array length, and colors2 holds the
        /// darker partner at the same position for set-point lines, so both arrays must keep the
        /// same length.
        /// </summary>
        Color[] colors = new Color[]{Color.Red, Color.Blue, Color.Green, Color.Cyan, Color.Magenta, Color.Orange, Color.Gray};
        Color[] colors2 = new Color[] {Color.DarkRed, Color.DarkBlue, Color.DarkGreen, Color.DarkCyan, Color.DarkMagenta, Color.DarkOrange, Color.DarkGray }; 

        /// <summary>
        /// iColorIndex must be zero or more, because a negative index gives a negative remainder
        /// and the array lookup throws. The passed data object is changed in place: DeviceTypeID
        /// may be replaced from the XML and PressureUnit is set.
        /// </summary>
        public SignatureResultEntry(SignatureData data, int iColorIndex)
        {
            SignatureCalculatorManager calculatorManager = new SignatureCalculatorManager(data.ManufacturerID, data.DeviceTypeID);
            ISignatureCalculator calculator = calculatorManager.CreateCalculator();
            this.SignatureData = data;

            // A null XmlResolver stops the parse from fetching external resources that the XML
            // refers to.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(data.Data);
            // If the device-info node is missing, SelectSingleNode returns null and reading
            // Attributes throws; the empty catch absorbs that and DeviceTypeID keeps its incoming
            // value. The calculator above was already built from the incoming IDs.
            try
            {
                XmlAttribute deviceTypeAttribute = xmlDoc.SelectSingleNode(ModuleStringUtil.XPath.Signature.DeviceInfo).Attributes[ModuleStringUtil.XPath.Signature.DeviceTypeIDAttribute];
                if (deviceTypeAttribute != null)
                {
                    data.DeviceTypeID = deviceTypeAttribute.Value;
                }
            }
            catch
            {
            }

            // Type must be set first because ExtractType reads this.Type; for example "Ramp Test"
            // yields SignatureType.RampTest.
            this.Type = SignatureInformationExtractUtil.ExtractType(xmlDoc);
            this.SignatureType = ExtractType();
            this.SignatureData.PressureUnit = SignatureInformationExtractUtil.ExtractPressUnit(xmlDoc.SelectSingleNode(ModuleStringUtil.XPath.Signature.PressureUnit));
            // This static is set here, before the results and lines below are extracted.
            SignatureResultExtractUtil.XmlStoredPressureUnitType = this.SignatureData.PressureUnit;

            calculator.CalculationResult(new List<SignatureData>() { data });
            this.SignatureData = data;

            // The XML is parsed again after CalculationResult, so everything extracted below reads
            // data.Data as it stands after that call.
            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(data.Data);

            this.Results = SignatureResultExtractUtil.ExtractSignatureTestResults(xmlDoc, this.SignatureType, this.SignatureData.PressureUnit);
            this.Source = ConversionUtil.ConvertFrom(data.ManufacturerID, data.DeviceTypeID, ModuleStringUtil.DefaultSignatureSourceKey);

            this.SettingList = SignatureInformationExtractUtil.ExtractSettings(xmlDoc);
            // The translated comment row is appended after the XML settings, so it is the last
            // pair in SettingList.
            this.SettingList.Add(new System.Tuple<string, string>(SignatureInformationExtractUtil.TranslateString("SignatureComment"), data.Comment));
            this.SettingListNoTranslation = SignatureInformationExtractUtil.ExtractNoTransSettings(xmlDoc);

            this.Lines = SignatureLineExtractUtil.ExtractSignatureLines(xmlDoc, this.SignatureType, this.Source, this.SignatureData.PressureUnit);
            // smoothFilterLines is filled only for extended signature tests and stays null for
            // every other type.
            if (this.SignatureType == SignatureType.ExtendSignatureTest)
            {
                this.smoothFilterLines = SignatureLineExtractUtil.ExtractSignatureLinesBysmoothFilter(xmlDoc, this.SignatureType, this.Source, this.SignatureData.PressureUnit);
            }
            this.StepLines = SignatureLineExtractUtil.ExtractSignatureStepLines(xmlDoc, this.SignatureType, this.Source);

            this.DisplayLines = new List<ChartDataSeries>();
            // Example: iColorIndex 9 gives 9 % 7 = 2, so Green for the main lines and DarkGreen
            // for the set-point lines.
            this.DefaultColor = colors[iColorIndex % colors.Length];
            this.DefaultSetPointColor = colors2[iColorIndex % colors.Length];

            this.StartDateTime = SignatureInformationExtractUtil.ExtractTime(xmlDoc);
            // DateTime.ToString uses the current culture, so the StartTime format follows the
            // machine's regional settings.
            this.StartTime = this.StartDateTime.ToString();

            this.SetPointDisplayLines = new List<ChartDataSeries>();
            // For types other than step tests, SetPointLines and StepSetPointLines stay null while
            // SetPointDisplayLines is still an empty list.
            if (this.SignatureType == SignatureType.StepTest)
            {
                this.SetPointLines = SignatureLineExtractUtil.ExtractSetPointLines(xmlDoc, this.Source);
                this.StepSetPointLines = SignatureLineExtractUtil.ExtractSetPointStepLines(xmlDoc, this.Source);
            }
        }

        /// <summary>
        /// For UI usage, defailt color 
        /// </summary>
        private Color m_DefaultColor;
        public Color DefaultColor
        {
            get
            {
                return m_DefaultColor;
            }
            set
            {
                m_DefaultColor = value;
            }
        }

        private Color m_DefaultSetPointColor;
        public Color DefaultSetPointColor
        {
            get
            {
                return m_DefaultSetPointColor;
            }
            set
            {
                m_DefaultSetPointColor = value;
            }
        }

        private List<ChartDataSeries> m_DisplayLines; //to support multiple colors
        public List<ChartDataSeries> DisplayLines
        {
            get
            {
                return m_DisplayLines;
            }
            set
            {
                m_DisplayLines = value;
            }
        }

        private List<ChartDataSeries> m_SetPointDisplayLines; //to support multiple colors
        public List<ChartDataSeries> SetPointDisplayLines
        {
            get
            {
                return m_SetPointDisplayLines;
            }
            set
            {
                m_SetPointDisplayLines = value;
            }
        }

        public string Label
        {
            get
            {
                return SignatureData.Tag + "    " + StartTime;
            }
        }
        /// <summary>
        /// The serial number and the test type are each passed through FilterExcelSheetName and
        /// joined with an underscore to name this entry's worksheet.
        /// </summary>
        public string SheetName
        {
            get
            {
                return SignatureStringUtil.FilterExcelSheetName(this.SignatureData.SerialNumber) + "_" +
                                  SignatureStringUtil.FilterExcelSheetName(this.Type);
            }
        }        

        #region SIGNATURE_TYPE
        private SignatureType m_SignatureType;
        public SignatureType SignatureType
        {
            get
            {
                return m_SignatureType;
            }
            set
            {
                m_SignatureType = value;
            }
        }

        private string m_Type;
        public string Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }
        #endregion

        public string ToolTip
        {
            get
            {
                string deviceType;
                // The fixed fallback text is used when the shared text map has no DeviceType
                // entry.
                if (!ViewDiagResult.m_TextMap.TryGetValue("DeviceType", out deviceType))
                {
                    deviceType = "def_devicetype";
                }


                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("{0}\r\n", Label);
                sb.AppendLine(ModuleStringUtil.ToolTipSeparator);
                sb.AppendFormat("{0}=\r\n", deviceType);

                // A setting is left out when its value is null or contains "unknown" in any letter
                // case.
                foreach (var pair in SettingList)
                {
                    if (pair.Item2 != null && pair.Item2.ToLower().IndexOf("unknown") < 0)
                    {

                        // A setting whose name contains the translated date label holds one
                        // integer. Values above 10000 are split into year, month and day by
                        // division and joined with dots without zero padding: 1230105 gives 123, 1
                        // and 5, shown as "123.1.5". Values of 10000 or less are shown unchanged,
                        // and a non-integer value makes Convert.ToInt32 throw.
                        if(pair.Item1.IndexOf(SignatureInformationExtractUtil.TranslateString("SigSettingValueDate")) >= 0)
                        {
                            int nValue = Convert.ToInt32(pair.Item2);
                            string s = nValue.ToString();
                            if(nValue > 10000)
                            {
                                string sYear = (nValue / 10000).ToString();
                                string sMonth = ((nValue % 10000) / 100).ToString();
                                string sDay = (nValue - Convert.ToInt32(sYear) * 10000 - Convert.ToInt32(sMonth) * 100).ToString();
                                s = sYear + "." + sMonth + "." + sDay;
                            }
                            // "<<" is escaped as "&lt;&lt;" so the tooltip renderer does not read
                            // it as markup.
                            sb.AppendFormat("  {0}= {1}\r\n", pair.Item1, s.Replace("<<", "&lt;&lt;"));
                        }
                        else
                        {
                            sb.AppendFormat("  {0}= {1}\r\n", pair.Item1, pair.Item2.Replace("<<", "&lt;&lt;"));
                        }                        
                    }
                }

                sb.AppendLine("  >");
                return sb.ToString();
            }
        }

        /// <summary>
        /// StartTime is the text form of StartDateTime. The constructor sets both together, and
        /// nothing keeps them matched if one is set later.
        /// </summary>
        private string m_StartTime;
        public string StartTime
        {
            get
            {
                return m_StartTime;
            }
            set
            {
                m_StartTime = value;
            }
        }

        private DateTime m_StartDateTime;
        public DateTime StartDateTime
        {
            get
            {
                return m_StartDateTime;
            }
            set
            {
                m_StartDateTime = value;
            }
        }

        private SignatureSource m_Source;
        public SignatureSource Source
        {
            get
            {
                return m_Source;
            }
            set
            {
                m_Source = value;
            }
        }

        private List<PointF[]> m_Lines;
        public List<PointF[]> Lines
        {
            get
            {
                return m_Lines;
            }
            set
            {
                m_Lines = value;
            }
        }

        private List<PointF[]> m_FilterLines;
        public List<PointF[]> smoothFilterLines
        {
            get
            {
                return m_FilterLines;
            }
            set
            {
                m_FilterLines = value;
            }
        }

        private List<PointF[]> m_SetPointLines;
        public List<PointF[]> SetPointLines
        {
            get
            {
                return m_SetPointLines;
            }
            set
            {
                m_SetPointLines = value;
            }
        }

        private List<PointF[]> m_StepLines;
        public List<PointF[]> StepLines
        {
            get
            {
                return m_StepLines;
            }
            set
            {
                m_StepLines = value;
            }
        }

        private List<PointF[]> m_StepSetPointLines;
        public List<PointF[]> StepSetPointLines
        {
            get
            {
                return m_StepSetPointLines;
            }
            set
            {
                m_StepSetPointLines = value;
            }
        }

        private SignatureData m_SignatureData;
        public SignatureData SignatureData
        {
            get
            {
                return m_SignatureData;
            }
            set
            {
                m_SignatureData = value;
            }
        }

        private TestResult m_Results;
        public TestResult Results
        {
            get
            {
                return m_Results;
            }
            set
            {
                m_Results = value;
            }
        }

        /// <summary>
        /// A thickness of 4 marks the selected entry and DeHighlightLines restores 2. Both methods
        /// walk the two display lists, which the constructor creates empty, so they change nothing
        /// until series are added.
        /// </summary>
        public void HighlightLines()
        {
            foreach (ChartDataSeries line in m_DisplayLines)
            {
                line.LineStyle.Thickness = 4;
            }

            foreach (ChartDataSeries line in m_SetPointDisplayLines)
            {
                line.LineStyle.Thickness = 4;
            }
        }

        public void DeHighlightLines()
        {
            foreach (ChartDataSeries line in m_DisplayLines)
            {
                line.LineStyle.Thickness = 2;
            }

            foreach (ChartDataSeries line in m_SetPointDisplayLines)
            {
                line.LineStyle.Thickness = 2;
            }
        }
        /// <summary>
        /// 修改获取类型
        /// </summary>
        private SignatureType ExtractType()
        {
            // The match on Type is exact and case-sensitive, so any other text, null included,
            // falls back to StandardSignatureTest.
            if (this.Type == "Step Test")
            {
                return SignatureType.StepTest;
            }
            if (this.Type == "Ramp Test")
            {
                return SignatureType.RampTest;
            }
            if (this.Type == "PFC Test")
            {
                return SignatureType.PFCTest;
            }
            if (this.Type == "Ext Signature Test")
            {
                return SignatureType.ExtendSignatureTest;
            }
            return SignatureType.StandardSignatureTest;
        }

        /// <summary>
        /// 修改签名后toolTip提示信息不修改问题
        /// </summary>
        public void UpdateToopTipText()
        {
            // SettingList is rebuilt from the current Data and Comment so the next ToolTip read
            // shows the edited values; SettingListNoTranslation, Results and the lines are not
            // rebuilt.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(this.SignatureData.Data);
            this.SettingList = SignatureInformationExtractUtil.ExtractSettings(xmlDoc);
            this.SettingList.Add(new System.Tuple<string, string>(SignatureInformationExtractUtil.TranslateString("SignatureComment"), this.SignatureData.Comment));
        }
    }
}
