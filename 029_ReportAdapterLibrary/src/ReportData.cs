/*
 * Builds the JSON report requests for a report service and prepares chart data for them. A caller
 * fills an AsyncMultiRequestDTO with one of the Init methods, which stamp a new GUID report id, a
 * version footer and a first titled section, and may then append sections with AddReportDTO. Chart
 * series take colors from a fixed palette by their position. SetAxisRange parses series values in
 * either the invariant or the current culture and appends padded axis bounds to a pipe-separated
 * range string. ConvertReportData turns a filled request into indented JSON, and
 * DeserilizeReportData parses such JSON back.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Runtime.InteropServices;

using Newtonsoft.Json;

using ValveReportLibs.EntityRequest;
using ValveReportLibs.Models;
using System.Drawing;
using System.Globalization;

namespace ReportAdapterLibrary
{
    /// <summary>
    /// Exposes the class to COM under a fixed class GUID; ClassInterfaceType.None means no class
    /// interface is generated automatically, and the static members are not reachable through COM.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("47374691-4bff-48f5-8eb5-a442f48a842b")]
    public class ReportData
    {
        /// <summary>
        /// Read-only; both values come from the field initializers, and none of the code here
        /// changes them.
        /// </summary>
        public string ServerIP
        {
            get { return m_serverIp; }
        }

        public string ServerPort
        {
            get { return m_serverPort; }
        }

        /// <summary>
        /// Starts a request: it overwrites ReportId with a fresh GUID and PageFooter with the
        /// version text, then appends one general section with the sequencer report title. Calling
        /// it again on the same object appends a second section rather than replacing the first. A
        /// null argument is ignored.
        /// </summary>
        public static void InitVV4SVI3ReportData(ref AsyncMultiRequestDTO reportData)
        {
            if(reportData == null)
            {
                return;
            }

            reportData.ReportId = Guid.NewGuid().ToString();
            reportData.PageFooter = GetValVueVersion();


            MultiRequestDTO multiRequest = new MultiRequestDTO();
            reportData.MultiRequests.Add(multiRequest);

            ReportTitle mainTitle = new ReportTitle();
            mainTitle.Title = "Sequencer Execution Report";
            mainTitle.SecondTitle = "";

            multiRequest.ReportTitles.Add(mainTitle);

            //  default is general
            multiRequest.ReportType = "general";
        }//InitVV4SVI3ReportData

        /// <summary>
        /// Same steps as InitVV4SVI3ReportData; only the title pair of the first section differs,
        /// and here it has a second title.
        /// </summary>
        public static void InitDTMSVI3ReportData(ref AsyncMultiRequestDTO reportData)
        {
            if (reportData == null)
            {
                return;
            }

            reportData.ReportId = Guid.NewGuid().ToString();
            reportData.PageFooter = GetValVueVersion();


            MultiRequestDTO multiRequest = new MultiRequestDTO();
            reportData.MultiRequests.Add(multiRequest);

            ReportTitle mainTitle = new ReportTitle();
            mainTitle.Title = "SVI3 Report";
            mainTitle.SecondTitle = "Smart Valve Interface Results";

            multiRequest.ReportTitles.Add(mainTitle);

            //  default is general
            multiRequest.ReportType = "general";
        }//InitDTMSVI3ReportData

        /// <summary>
        /// Same steps again, with a single-line title and an empty second title.
        /// </summary>
        public static void InitVV4SVI3ValveReportData(ref AsyncMultiRequestDTO reportData)
        {
            if (reportData == null)
            {
                return;
            }

            reportData.ReportId = Guid.NewGuid().ToString();
            reportData.PageFooter = GetValVueVersion();


            MultiRequestDTO multiRequest = new MultiRequestDTO();
            reportData.MultiRequests.Add(multiRequest);

            ReportTitle mainTitle = new ReportTitle();
            mainTitle.Title = "Valve Report";
            mainTitle.SecondTitle = "";

            multiRequest.ReportTitles.Add(mainTitle);

            //  default is general
            multiRequest.ReportType = "general";
        }//InitVV4SVI3ValveReportData

        private static string GetValVueVersion()
        {
            return "ValVue " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }//GetValVueVersion

        /// <summary>
        /// Appends one more general section with the given titles and leaves ReportId and
        /// PageFooter as an earlier Init call set them. Titles are stored as passed, including
        /// null; a null request is ignored.
        /// </summary>
        public static void AddReportDTO(string title, string secondTitle, ref AsyncMultiRequestDTO reportData)
        {
            if (reportData == null)
            {
                return;
            }

            MultiRequestDTO multiRequest = new MultiRequestDTO();
            reportData.MultiRequests.Add(multiRequest);

            ReportTitle mainTitle = new ReportTitle();
            mainTitle.Title = title;
            mainTitle.SecondTitle = secondTitle;

            multiRequest.ReportTitles.Add(mainTitle);

            //  default is general
            multiRequest.ReportType = "general";
        }//AddReportDTO

        /// <summary>
        /// Maps a zero-based series index to the palette. Index 0 is Color.Blue, whose ToArgb value
        /// prints as "-16776961" because the alpha byte sits in the sign bit of the int. Any index
        /// below 0 or from 7 up returns an empty string.
        /// </summary>
        public static string GetSeriesColor(int index)
        {
            if (index < 0 || index >= m_chartSeriesColors.Length)
            {
                return string.Empty;
            }

            return m_chartSeriesColors[index].ToArgb().ToString();
        }//GetSeriesColor

        /// <summary>
        /// Parses first with the invariant culture and NumberStyles.Float, which takes "1.5" but
        /// rejects a thousands separator; only if that fails does it retry with the current
        /// culture's default styles, so "1,5" becomes 1.5 under a culture with a decimal comma.
        /// </summary>
        public static float FloatCultureParse(string n)
        {
            float tmp;
            float val;

            //  try invariant culture
            var rslt0 = Single.TryParse(n, NumberStyles.Float,
                                            CultureInfo.InvariantCulture,
                                            out tmp);
            if (rslt0)
            {
                val = tmp;
            }
            else
            {
                //  try current culture
                var rslt1 = Single.TryParse(n, out tmp);
                if (rslt1)
                {
                    val = tmp;
                }
                else
                {
                    // Text that neither attempt can read, including null or empty, becomes 0, and
                    // SetAxisRange then counts that 0 when it takes the minimum and maximum.
                    val = 0.0f;
                }
            }

            return val;
        }//FloatCultureParse

        /// <summary>
        /// Colors follow list position, so reordering the list changes each series' color; any
        /// series past the seventh gets an empty Color.
        /// </summary>
        public static void SetSeriesColor(ref List<ChartSeriesData> seriesDataList)
        {
            if (seriesDataList == null)
            {
                return;
            }

            for(int i = 0; i < seriesDataList.Count; i++)
            {
                seriesDataList[i].Color = GetSeriesColor(i);
            }
        }//SetSeriesColor

        /// <summary>
        /// Appends padded bounds for the chart kind named by taskType to chartAxisName.AxisRange, a
        /// pipe-separated list whose unused slots stay blank. Each value list is parsed with
        /// FloatCultureParse and sorted, so its first and last entries give the minimum and
        /// maximum. Bounds are pushed out by a tenth of the span and cast to whole numbers after
        /// Math.Round, which rounds halves to even. Names must match exactly and case-sensitively,
        /// so an unknown taskType appends nothing. Because the method only appends, a second call
        /// on the same object lengthens the string.
        /// </summary>
        public static void SetAxisRange(string[] seriesXData, string[] seriesYData, string taskType, ref ChartAxisNames chartAxisName, string[] seriesYData2 = null)
        {
            //  Extended Signature detail graph
            if (taskType.Equals("Extended Act.Signature detail graph") )
            {
                // Slots for this kind: two blanks, the Y minimum, two blanks, the X value, then
                // the second Y minimum. Y values 20..80, largest X 12 and Y2 values 0..50 give
                // "||14|||60|-5|".
                chartAxisName.AxisRange += "||";
                List<float> tmpDataY = new List<float>();

                //  Y-axis
                foreach (var strValY in seriesYData)
                {
                    float valY = 0.0f;
                    valY = FloatCultureParse(strValY);
                    tmpDataY.Add(valY);
                }

                if (tmpDataY.Count > 0)
                {
                    //  sort
                    tmpDataY.Sort();

                    float maxY = tmpDataY[tmpDataY.Count - 1];
                    float minY = tmpDataY[0];

                    float deltaY = (maxY - minY)*0.1f;
                    // Only a lower bound is written here. For values -3.2 and 10 the span is 13.2
                    // and the pad 1.32, so -4.52 rounds to -5.
                    int minRangeY = (int)Math.Round((minY - deltaY));

                    chartAxisName.AxisRange += minRangeY.ToString();
                    chartAxisName.AxisRange += "|";
                    chartAxisName.AxisRange += "||";
                }

                //  X-axis
                List<float> tmpDataX = new List<float>();

                foreach(var strValX in seriesXData)
                {
                    float valX = 0.0f;
                    valX = FloatCultureParse(strValX);
                    tmpDataX.Add(valX);
                }

                if(tmpDataX.Count > 0)
                {
                    //  sort
                    tmpDataX.Sort();

                    // Only the largest X is used: it is rounded, multiplied by 5 and capped at
                    // 100, so 12.4 gives 60 and 30 gives 100.
                    int maxX = (int)Math.Round(tmpDataX[tmpDataX.Count - 1]);

                    maxX *= 5;

                    if (maxX > 100)
                        maxX = 100;

                    chartAxisName.AxisRange += maxX.ToString();
                    chartAxisName.AxisRange += "|";
                }

                // Y-axis2
                List<float> tmpDataY2 = new List<float>();

                //  Y-axis
                foreach (var strValY in seriesYData2 ?? new string[0])
                {
                    float valY = 0.0f;
                    valY = FloatCultureParse(strValY);
                    tmpDataY2.Add(valY);
                }

                // A null seriesYData2 is swapped for an empty array in the loop above, so in that
                // case neither a second minimum nor its trailing separator is written.
                if (tmpDataY2.Count > 0)
                {
                    //  sort
                    tmpDataY2.Sort();

                    float maxY = tmpDataY2[tmpDataY2.Count - 1];
                    float minY = tmpDataY2[0];

                    float deltaY = (maxY - minY) * 0.1f;
                    int minRangeY = (int)Math.Round((minY - deltaY));

                    chartAxisName.AxisRange += minRangeY.ToString();
                    chartAxisName.AxisRange += "|";
                }

                // Ends this kind here; the branches below test other exact names, so at most one
                // branch appends anything.
                return;
            }

            // Run Step Test, Extended Act. Signature and Run Ramp Test all write two blanks, the
            // padded minimum and four more blanks, e.g. "||14|||||"; with no values only "||" is
            // appended.
            if (taskType.Equals("Run Step Test"))
            {
                chartAxisName.AxisRange += "||";
                List<float> tmpData = new List<float>();
                foreach(var strVal in seriesYData)
                {
                    float val = 0.0f;
                    val = FloatCultureParse(strVal);
                    tmpData.Add(val);
                }

                if(tmpData.Count > 0)
                {
                    //  sort
                    tmpData.Sort();

                    float max = tmpData[tmpData.Count - 1];
                    float min = tmpData[0];

                    float delta = (max - min)*0.1f;
                    int minRange = (int)Math.Round((min - delta));

                    chartAxisName.AxisRange += minRange.ToString();
                    chartAxisName.AxisRange += "|";
                    chartAxisName.AxisRange += "||||";
                }
            }

            if (taskType.Equals("Extended Act. Signature"))
            {
                chartAxisName.AxisRange += "||";
                List<float> tmpData = new List<float>();
                foreach (var strVal in seriesYData)
                {
                    float val = 0.0f;
                    val = FloatCultureParse(strVal);
                    tmpData.Add(val);
                }

                if (tmpData.Count > 0)
                {
                    //  sort
                    tmpData.Sort();

                    float max = tmpData[tmpData.Count - 1];
                    float min = tmpData[0];

                    float delta = (max - min) * 0.1f;
                    int minRange = (int)Math.Round((min - delta));

                    chartAxisName.AxisRange += minRange.ToString();
                    chartAxisName.AxisRange += "|";
                    chartAxisName.AxisRange += "||||";
                }
            }

            if (taskType.Equals("Run Ramp Test"))
            {
                chartAxisName.AxisRange += "||";
                List<float> tmpData = new List<float>();
                foreach (var strVal in seriesYData)
                {
                    float val = 0.0f;
                    val = FloatCultureParse(strVal);
                    tmpData.Add(val);
                }

                if (tmpData.Count > 0)
                {
                    //  sort
                    tmpData.Sort();

                    float max = tmpData[tmpData.Count - 1];
                    float min = tmpData[0];

                    float delta = (max - min) * 0.1f;
                    int minRange = (int)Math.Round((min - delta));

                    chartAxisName.AxisRange += minRange.ToString();
                    chartAxisName.AxisRange += "|";
                    chartAxisName.AxisRange += "||||";
                }
            }

            // The historical trend pads both ends: values 5 and 45 give a pad of 4, so
            // "||1|49||||" is appended.
            if (taskType.Equals("Historical Trend"))
            {
                chartAxisName.AxisRange += "||";
                List<float> tmpData = new List<float>();
                foreach (var strVal in seriesYData)
                {
                    float val = 0.0f;
                    val = FloatCultureParse(strVal);
                    tmpData.Add(val);
                }

                if (tmpData.Count > 0)
                {
                    //  sort
                    tmpData.Sort();

                    float max = tmpData[tmpData.Count - 1];
                    float min = tmpData[0];

                    float delta = (max - min) * 0.1f;
                    int minRange = (int)Math.Round((min - delta));
                    int maxRange = (int)Math.Round((max + delta));

                    chartAxisName.AxisRange += minRange.ToString();
                    chartAxisName.AxisRange += "|";

                    chartAxisName.AxisRange += maxRange.ToString();
                    chartAxisName.AxisRange += "||||";
                }
            }

            if (taskType.Equals("Historical Trend 2Y Axis1"))
            {
                // Here the bounds follow six empty slots and end without a separator, e.g.
                // "||||||1|49".
                chartAxisName.AxisRange += "||||||";
                List<float> tmpData = new List<float>();
                foreach (var strVal in seriesYData)
                {
                    float val = 0.0f;
                    val = FloatCultureParse(strVal);
                    tmpData.Add(val);
                }

                if (tmpData.Count > 0)
                {
                    //  sort
                    tmpData.Sort();

                    float max = tmpData[tmpData.Count - 1];
                    float min = tmpData[0];

                    float delta = (max - min) * 0.1f;
                    int minRange = (int)Math.Round((min - delta));
                    int maxRange = (int)Math.Round((max + delta));

                    chartAxisName.AxisRange += minRange.ToString();
                    chartAxisName.AxisRange += "|";

                    chartAxisName.AxisRange += maxRange.ToString();
                }
            }

            if (taskType.Equals("Historical Trend 2Y Axis2") )
            {
                chartAxisName.AxisRange += "||";

                List<float> tmpData1 = new List<float>();
                List<float> tmpData2 = new List<float>();
                bool bData2 = false;
                // A "+" entry splits seriesYData: values before it feed the first pair of bounds
                // and values after it the second, and the marker itself is never parsed. For 1, 5,
                // +, 100 and 200 the result is "||1|5|||90|210".
                foreach (var strVal in seriesYData)
                {
                    if (!string.IsNullOrEmpty(strVal) && strVal.Equals("+"))
                    {
                        bData2 = true;
                    }
                    else
                    {
                        float val = 0.0f;
                        val = FloatCultureParse(strVal);
                        if (bData2)
                        {
                            tmpData2.Add(val);
                        }
                        else
                        {
                            tmpData1.Add(val);
                        }
                    }
                }

                if (tmpData1.Count > 0)
                {
                    //  sort
                    tmpData1.Sort();

                    float max = tmpData1[tmpData1.Count - 1];
                    float min = tmpData1[0];

                    float delta = (max - min) * 0.1f;
                    int minRange = (int)Math.Round((min - delta));
                    int maxRange = (int)Math.Round((max + delta));

                    chartAxisName.AxisRange += minRange.ToString();
                    chartAxisName.AxisRange += "|";

                    chartAxisName.AxisRange += maxRange.ToString();
                }

                if (tmpData2.Count > 0)
                {
                    // After the first maximum the string ends in a digit, so a separator goes in
                    // first; when the first group was empty the string still ends in "||", and
                    // nothing is added.
                    if (!chartAxisName.AxisRange.EndsWith("|"))
                    {
                        chartAxisName.AxisRange += "|";
                    }
                    chartAxisName.AxisRange += "||";

                    //  sort
                    tmpData2.Sort();

                    float max = tmpData2[tmpData2.Count - 1];
                    float min = tmpData2[0];

                    float delta = (max - min) * 0.1f;
                    int minRange = (int)Math.Round((min - delta));
                    int maxRange = (int)Math.Round((max + delta));

                    chartAxisName.AxisRange += minRange.ToString();
                    chartAxisName.AxisRange += "|";

                    chartAxisName.AxisRange += maxRange.ToString();
                }
            }
        }//SetAxisRange

        /// <summary>
        /// Serializes a filled request to indented JSON. A null request and any exception during
        /// serialization both yield an empty string.
        /// </summary>
        public string ConvertReportData(AsyncMultiRequestDTO reportData)
        {
            string jsonString = string.Empty;
            try
            {
                if(reportData != null)
                {
                    //  not ignore "null";
                    JsonSerializerSettings serializerSettings = new JsonSerializerSettings
                    {
                        Formatting = Newtonsoft.Json.Formatting.Indented
                    };

                    jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(reportData, serializerSettings);
                }
            }
            catch
            {

            }

            return jsonString;
        }//ConvertReportData

        /// <summary>
        /// Returns indented JSON for a request built only from literal values: one general section
        /// with information groups, a task table, configuration rows, a page break and a chart with
        /// six series.
        /// </summary>
        public string ConvertReportData(string rawData)
        {
            AsyncMultiRequestDTO asyncMultiReq = new AsyncMultiRequestDTO();
            // The report id here is a fixed literal, not a fresh GUID as the Init methods use.
            asyncMultiReq.ReportId = "req0001";

            MultiRequestDTO req = new MultiRequestDTO();

            ReportTitle title = new ReportTitle();
            title.Title = "SVI3 Report";
            title.SecondTitle = "Smart Valve Interface Results";

            req.ReportTitles.Add(title);

            //  default is general
            req.ReportType = "general";

            // tmpFields refers to the section's own GroupData list, so each Add below fills req
            // directly.
            List<ReportField> tmpFields = req.GroupData;

            string groupName;
            // groupId rises by one before each new group, so fields of the same group share an id,
            // running from 1 for general information to 7 for the chart.
            int groupId = 1;

            groupName = "General Information";

            //
            //  Valve Type Region
            //
            tmpFields.Add(new ReportField
            {
                GroupId = groupId,
                GroupType = "3",
                GroupName = groupName,
                FieldArray = new List<string> {
                                        "Device Tag",
                                        "CV0000",
                                        "Device S/N",
                                        "1000537",
                                        "Device ID",
                                        "1000537"
                }
            });

            // In this data a GroupType of "3" carries three label and value pairs, six strings in
            // all, with empty strings filling unused pairs.
            tmpFields.Add(new ReportField
            {
                GroupId = groupId,
                GroupType = "3",
                GroupName = groupName,
                FieldArray = new List<string>
                {
                    "Long Tag",
                    "SVI POSITIONER LONG TAG",
                    "Model Code",
                    "SVI3-31121200",
                    "",
                    ""
                }
            });

            //
            //  Report Information
            //
            groupId++;
            groupName = "Report Info";

            // GroupType "1" rows here hold a single label and value pair; the "2" row below holds
            // two pairs.
            tmpFields.Add(new ReportField
            {
                GroupId = groupId,
                GroupType = "1",
                GroupName = groupName,
                FieldArray = new List<string> { "Sequencer Name", "SVI2AP_SVI3_ATC" }
            });

            tmpFields.Add(new ReportField
            {
                GroupId = groupId,
                GroupType = "1",
                GroupName = groupName,
                FieldArray = new List<string> { "User", "DESKTOP-EXAMPLE1\\Administrator" }
            });

            tmpFields.Add(new ReportField
            {
                GroupId = groupId,
                GroupType = "2",
                GroupName = groupName,
                FieldArray = new List<string> { "Start Time", "6/4/2025 1:33:50 PM", "End Time", "6/4/2025 2:15:37 PM" }
            });

            //
            //  Task Table
            //
            groupId++;
            groupName = "Task Execution Summary";

            // Table groups use TableHeaders and RowContent instead of FieldArray, and each row
            // here has as many cells as the header, five.
            tmpFields.Add(new ReportField
            {
                GroupId = groupId,
                GroupType = "TableHeader",
                GroupName = groupName,
                TableHeaders = new List<string> { "Task", "Start Time", "End Time", "Duration (s)", "Status" }
            });

            tmpFields.Add(new ReportField
            {
                GroupId = groupId,
                GroupType = "TableRow",
                GroupName = groupName,
                RowContent = new List<string> { "Change Mode", "6/3/2025 1:33:50 PM", "6/4/2025 1:34:08 PM", "18", "Succeeded" }
            });

            tmpFields.Add(new ReportField
            {
                GroupId = groupId,
                GroupType = "TableRow",
                GroupName = groupName,
                RowContent = new List<string> { "Clear Faults", "6/4/2025 1:34:08 PM", "6/4/2025 1:34:09 PM", "1", "Succeeded" }
            });

            //
            //  Configuration Table
            //
            groupId++;
            groupName = "Configuration Information";

            // Config rows pair each FieldArray entry with the Styles entry at the same index, so
            // both lists have the same length, five here. The first entry is a heading with a
            // default style, and the rest are positioned by LocX and Width.
            tmpFields.Add(new ReportField
            {
                GroupId = groupId,
                GroupType = "Config2",
                GroupName = groupName,
                FieldArray = new List<string>
                {
                                        "Position Retransmit:",
                                        "High",
                                        "100.00 %",
                                        "Low",
                                        "0.00 %"
                },
                Styles = new System.Collections.Generic.List<TextStyle>
                {
                    new TextStyle(),
                    new TextStyle { LocX = 146, Width = 50 },
                    new TextStyle { LocX = 214, Width = 50 },
                    new TextStyle { LocX = 312, Width = 50 },
                    new TextStyle { LocX = 377, Width = 50 }
                }
            });

            tmpFields.Add(new ReportField
            {
                GroupId = groupId,
                GroupType = "Config3",
                GroupName = groupName,
                FieldArray = new List<string>
                {
                                        "Local User Interface:",
                                        "Language",
                                        "English",
                                        "Button Lock",
                                        "Allow Local Buttons",
                                        "Write Protect",
                                        "Disable"
                },
                Styles = new System.Collections.Generic.List<TextStyle>
                {
                    new TextStyle(),
                    new TextStyle { LocX = 139, Width = 100 },
                    new TextStyle { LocX = 224, Width = 50 },
                    new TextStyle { LocX = 292, Width = 80 },
                    new TextStyle { LocX = 372, Width = 100 },
                    new TextStyle { LocX = 492, Width = 90 },
                    new TextStyle { LocX = 582, Width = 100 }
                }
            });

            tmpFields.Add(new ReportField
            {
                GroupId = groupId,
                GroupType = "Config4",
                GroupName = groupName,
                FieldArray = new List<string>
                {
                                        "Position Limits:",
                                        "Allow Diagnostic/Tune to Override Limits",
                                        "Enable",
                                        "Near Closed Value",
                                        "1.00 %",
                                        "Lower Limit",
                                        "-3.60 %",
                                        "Upper Limit",
                                        "100.00 %"
                },
                Styles = new System.Collections.Generic.List<TextStyle>
                {
                    new TextStyle(),
                    new TextStyle { LocX = 102, Width = 300 },
                    new TextStyle { LocX = 402, Width = 50 },
                    new TextStyle { LocX = 452, Width = 150 },
                    new TextStyle { LocX = 602, Width = 40 },
                    new TextStyle { LocX = 136, Width = 100 },
                    new TextStyle { LocX = 402, Width = 50 },
                    new TextStyle { LocX = 466, Width = 100 },
                    new TextStyle { LocX = 602, Width = 60 }
                }
            });

            //
            //  Configuration Table
            //
            groupId++;
            groupName = "Configuration";

            // Unlike the other config rows, this one gives the first entry an explicit position
            // and width as well.
            tmpFields.Add(new ReportField
            {
                GroupId = groupId,
                GroupType = "ConfigIV",
                GroupName = groupName,
                FieldArray = new List<string>
                {
                                        "Position:",
                                        "Rate Limit",
                                        "0.00",
                                        "Error Time",
                                        "Disable",
                                        "Error Enabled",
                                        "Off",
                                        "Error Band",
                                        "5.00 %"
                },
                Styles = new System.Collections.Generic.List<TextStyle>
                {
                    new TextStyle { LocX = 0, Width = 198 },
                    new TextStyle { LocX = 198, Width = 75 },
                    new TextStyle { LocX = 273, Width = 40 },
                    new TextStyle { LocX = 313, Width = 75 },
                    new TextStyle { LocX = 388, Width = 50 },
                    new TextStyle { LocX = 438, Width = 100 },
                    new TextStyle { LocX = 538, Width = 50 },
                    new TextStyle { LocX = 573, Width = 80 },
                    new TextStyle { LocX = 653, Width = 50 }
                }
            });


            //  Page Break
            groupId++;
            // The page break group carries only an id, its type and an empty name.
            groupName = "";
            tmpFields.Add(new ReportField
            {
                GroupId = groupId,
                GroupType = "PageBreak",
                GroupName = groupName
            });

            //
            //  Chart Information
            //
            groupId++;
            groupName = "Standard Actuator Signature";

            //  Chart Header Info
            tmpFields.Add(new ReportField
            {
                GroupId = groupId,
                GroupType = "3",
                GroupName = groupName,
                FieldArray = new List<string>
                {
                                        "Signature Setting",
                                        "Speed Level=4;",
                                        "",
                                        "",
                                        "",
                                        ""
                }
            });

            //  Chart Header Info/Duration
            tmpFields.Add(new ReportField
            {
                GroupId = groupId,
                GroupType = "Config3",
                GroupName = groupName,
                FieldArray = new List<string>
                {
                                        "Execution:",
                                        "Start",
                                        "07/16/2024 11:55:43",
                                        "End",
                                        "07/16/2024 12:00:33",
                                        "Duration",
                                        "290 s"
                },
                Styles = new System.Collections.Generic.List<TextStyle>
                {
                    new TextStyle(),
                    new TextStyle { LocX = 122, Width = 60 },
                    new TextStyle { LocX = 172, Width = 100 },
                    new TextStyle { LocX = 272, Width = 60 },
                    new TextStyle { LocX = 322, Width = 100 },
                    new TextStyle { LocX = 432, Width = 60 },
                    new TextStyle { LocX = 497, Width = 100 }
                }
            });

            //  Chart as last
            tmpFields.Add(new ReportField
            {
                GroupId = groupId,
                GroupType = "Chart",
                GroupName = groupName,
                Axis = new ChartAxisNames
                {
                    AxisX1Name = "Pressure(psi)",
                    AxisY1Name = "Position(%)",
                    AxisX2Name = "",
                    AxisY2Name = ""
                },
                SeriesData = new System.Collections.Generic.List<ChartSeriesData>
               {
                   new ChartSeriesData {
                       // Series refer to their axes by the names X1 and Y1 and hold their values
                       // as one pipe-separated string; each series here has twenty numbers and no
                       // Color.
                       AxisX = "X1",
                       AxisY = "Y1",
                       SeriesName = "Last Run_Up",
                       Points = "103.1|102.2|93.0|93.0|82|83|71|77|60|67|50|55|40|50|30|40|20|30|10.1|20.3"
                   },
                   new ChartSeriesData {
                       AxisX = "X1",
                       AxisY = "Y1",
                       SeriesName = "Last Run_Down",
                       Points = "10.2|2.0|9.3|3.0|8.2|4.0|7.1|5.0|6.0|5.5|5.0|6.7|4.0|7.7|3.0|8.3|2.0|9.3|1.0|10.3"
                   },
                   new ChartSeriesData {
                       AxisX = "X1",
                       AxisY = "Y1",
                       SeriesName = "Baseline 1_Up",
                       Points = "104.1|107.2|94.0|98.0|83|88|72|85|61|72|51|60|41|55|31|45|21|35|11.1|25.3"
                   },
                   new ChartSeriesData {
                       AxisX = "X1",
                       AxisY = "Y1",
                       SeriesName = "Baseline 1_Down",
                       Points = "105.1|107.2|95.0|98.0|84|88|73|85|62|72|52|60|42|55|32|45|22|35|12.1|25.3"
                   },
                   new ChartSeriesData {
                       AxisX = "X1",
                       AxisY = "Y1",
                       SeriesName = "Baseline 2_Up",
                       Points = "106.1|107.2|96.0|98.0|85|88|74|85|63|72|53|60|43|55|33|45|23|35|13.1|25.3"
                   },
                   new ChartSeriesData {
                       AxisX = "X1",
                       AxisY = "Y1",
                       SeriesName = "Baseline 2_Down",
                       Points = "107.1|107.2|97.0|98.0|86|88|75|85|64|72|54|60|44|55|34|45|24|35|14.1|25.3"
                   }
               }
            });

            asyncMultiReq.MultiRequests.Add(req);

            //  not ignore "null";
            JsonSerializerSettings serializerSettings = new JsonSerializerSettings
            {
                Formatting = Newtonsoft.Json.Formatting.Indented
            };

            // Unlike the other overload, this one does not catch serialization errors, so they
            // reach the caller.
            return Newtonsoft.Json.JsonConvert.SerializeObject(asyncMultiReq, serializerSettings);
        }//ConvertReportData

        /// <summary>
        /// Returns null for null input; otherwise it returns the same instance unchanged.
        /// </summary>
        private Object FilterReportData(AsyncMultiRequestDTO reportData)
        {
            if(reportData == null)
            {
                return null;
            }

            return reportData;
        }//FilterReportData

        /// <summary>
        /// Empty or null text gives null; otherwise Json.NET builds an AsyncMultiRequestDTO, which
        /// callers must cast back from Object, and malformed JSON makes Json.NET throw.
        /// </summary>
        public Object DeserilizeReportData(string jsonText)
        {
            if (String.IsNullOrEmpty(jsonText))
            {
                return null;
            }

            return JsonConvert.DeserializeObject<AsyncMultiRequestDTO>(jsonText);
        }//DeserilizeReportData

        /// <summary>
        /// COM can create the class only through a public parameterless constructor like this one.
        /// </summary>
        public ReportData()
        {
        }//ReportData

        #region    Member Variables
        /// <summary>
        /// Default server address and port, exposed through the read-only ServerIP and ServerPort
        /// properties.
        /// </summary>
        private string m_serverIp = "127.0.0.1";
        private string m_serverPort = "6000";
        /// <summary>
        /// Seven colors in index order; GetSeriesColor reads them by position, so changing the
        /// order or count changes which series gets which color and how many get one.
        /// </summary>
        private static Color[] m_chartSeriesColors = new Color[]
        {
	        Color.Blue,
	        Color.Red,
	        Color.Green,
	        Color.DarkRed,
            Color.LightGreen,
	        Color.Orange,
            Color.FromArgb(170,170,0)
        };
        #endregion
    }//ReportData
}
