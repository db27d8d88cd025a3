/*
 * Shows signature test results of one type as XY lines on a C1Chart and offers a right-click menu
 * to change the grid style, legend, points, setpoints and scale, and to print, report, export to
 * Excel, load, hide or remove. Data arrives through ImportData, LoadData or AddData. Each builds
 * SignatureResultEntry objects in signatureResultEntries, sorts them, and calls
 * DisplayDataWithTitleText, which turns every line of every entry into a chart series recorded in
 * the entry's DisplayLines. Click, tooltip and removal handlers map a chart series back to its
 * entry through those lists, so the lists and the chart's SeriesList have to stay in step. Hiding,
 * show only or show all, removing, loading and clearing are not done here: they are raised as
 * events for the host. Axis, header, footer and menu texts come from ViewDiagResult.m_TextMap with
 * constant fallbacks, and the pressure unit used in the X-axis text is remembered so the report
 * can restore it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Chart;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using DataAnalysisModule;
using C1.C1Excel;
using SytaNix;
using DataAnalysisInterface;
using System.ComponentModel;
using C1.Win.C1SuperTooltip;

namespace SytaNix
{


    /// <summary>
    /// The signature type is fixed by the constructor and changed later only by MakeDefaultUI. It
    /// decides which entries LoadData keeps, which axis and header texts are shown, which report
    /// form opens and which Excel layout is written.
    /// </summary>
    public class DiagCtrl : UserControl
    {
        #region Define variables

        /// <summary>
        /// The line patten for X and Y axis grid.
        /// </summary>
        private LinePatternEnum gridLineStyle = LinePatternEnum.None;

        /// <summary>
        /// Entries currently plotted. Each entry owns the chart series built for it, in
        /// DisplayLines and SetPointDisplayLines. LoadData empties the list before filling it,
        /// while AddData appends. Both sort it with SignatureResultEntryValveTimeComparer
        /// afterwards, so its order is not the load order.
        /// </summary>
        private readonly List<SignatureResultEntry> signatureResultEntries = new List<SignatureResultEntry>();
        /// <summary>
        /// LoadData keeps only items whose converted type equals this value. The ErrorTest default
        /// is replaced in the constructor before any text is built.
        /// </summary>
        private SignatureType _signatureType = SignatureType.ErrorTest;

        #region Backup Scales

        /// <summary>
        /// Set by the first SaveScales call and not reset anywhere in this control. The four fields
        /// below therefore keep the axis range from before the first zoom or manual scale, and
        /// Reset Scale returns to that range every time.
        /// </summary>
        private bool _saved = false;
        private double _xMin;
        private double _xMax;
        private double _yMin;
        private double _yMax;

        #endregion Backup Scales

        /// <summary>
        /// Cleared by the Hide menu item. While false, ContainsSignature reports false even though
        /// entries are still loaded and drawn.
        /// </summary>
        private bool _displaySignature = true;

        /// <summary>
        /// Current state of the Show Only toggle. HandleShowOnly flips it and swaps the item's Tag
        /// and Text to the opposite action.
        /// </summary>
        private bool _showOnly = false;
        /// <summary>
        /// Set by Initialize. When false, Hide and Show Only are disabled because there are no
        /// other controls to show or hide against.
        /// </summary>
        private bool _multiple = true;
        private string _dataManagerFilePath;
        /// <summary>
        /// Index into the chart's SeriesList of the last series selected by a click, or -1. It is
        /// reset to -1 before every load or clear request is raised and after Clear, so a later
        /// Clear does not act on a series index from an older series list.
        /// </summary>
        private int hitIndex = -1;

        /// <summary>
        /// The pressure unit used when the axis text was last built.
        /// </summary>
        private string _prePressUnitType = "psi";

        /// <summary>
        /// Backing delegates for the explicit add/remove events in the Events region. The matching
        /// Execute methods invoke each one only when at least one handler is attached.
        /// </summary>
        private HideEventHandler _hideEvent;
        private ShowOnlyEventHandler _showOnlyEvent;
        private ShowAllEventHandler _showAllEvent;
        private RemoveSignatureEventHandler _removeSignatureEvent;
        private EmptySignatureEventHandler _emptySignatureEvent;
        #endregion Define variables

        #region Export texts

        /// <summary>
        /// Used as the Excel cell format and, in FormatOptionalValue, as the ToString format. Both
        /// give three decimals, so 1.5f is written as 1.500.
        /// </summary>
        private const string ExportNumberFormat = "0.000";
        private const string ExportValueFormat = "{0}";
        private const string SheetNameSeparator = "_";
        private const string ExportLinePrefix = "Line ";
        private const string ExportPressureSettingKey = "pressure";
        /// <summary>
        /// Line breaks inside a setting value are turned into spaces so that each setting stays on
        /// one spreadsheet row.
        /// </summary>
        private const string ExportSettingSearchText = "\n";
        private const string ExportSettingReplaceText = " ";
        private const string ExportRawDataLabel = "Raw Data";
        private const string ExportPositionHeader = "Position (%)";
        private const string ExportStepHeader = "Step";
        private const string ExportTimeHeader = "Time (s)";
        private const string ExportUpLabel = "Up";
        private const string ExportDownLabel = "Down";
        /// <summary>
        /// The save dialog offers only the .xls type, and DefaultExt together with AddExtension
        /// appends xls when the user types a name without an extension.
        /// </summary>
        private const string ExcelFileFilter = "Excel Files (*.xls)|*.xls";
        private const string ExcelDefaultExt = "xls";

        #endregion Export texts

        #region Designer variables

        private IContainer components;
        private ContextMenuStrip _shortCutMenuStrip;
        private ToolStripMenuItem _printMenuItem;
        private ToolStripMenuItem _scaleSetupMenuItem;
        private ToolStripMenuItem _LegendStripMenuItem;
        private ToolStripMenuItem _showPointsStripMenuItem;
        private ToolStripMenuItem _SetPointStripMenuItem;
        private ToolStripMenuItem _lineStyleStripMenuItem;
        private ToolStripMenuItem _LineSolidOrDotStripMenuItem;
        private ToolStripMenuItem _LineDotStripMenuItem;
        private ToolStripMenuItem _LineSolidStripMenuItem;
        private ToolStripSeparator _separator1;
        private ToolStripMenuItem _reportMenuItem;
        private ToolStripSeparator _separator2;
        private ToolStripMenuItem _hideMenuItem;
        private ToolStripMenuItem _ShowOnlyToolStripMenuItem;
        private ToolStripMenuItem _resetScaleMenuItem;
        private ToolStripSeparator _separator3;
        private ToolStripMenuItem _clearMenuItem;
        private ToolStripMenuItem _exportToExcelMenuItem;
        private ToolStripMenuItem m_loadSignatureToolStripMenuItem;
        private C1SuperTooltip _superTooltip;
        private ToolStripMenuItem m_loadBaseline1ToolStripMenuItem;
        private ToolStripMenuItem m_loadBaseline2ToolStripMenuItem;
        private ToolStripMenuItem m_loadLastToolStripMenuItem;
        private ToolStripMenuItem m_loadExternalFileToolStripMenuItem;
        private ToolStripMenuItem m_loadInternalDataToolStripMenuItem;
        private C1Chart chart_DiagGraph;
        private ToolStripMenuItem _clearDataMenuItem;

        #endregion Designer variables


        #region Implement

        #region Constructor

        public DiagCtrl(SignatureType sigType)
        {
            // InitializeComponent must run first, because every menu item and the chart used below
            // are created there.
            InitializeComponent();
            // These check marks match the Dot grid pattern applied just below. By designer text,
            // _LineDotStripMenuItem is the Dot entry.
            _LineSolidOrDotStripMenuItem.Checked = false;
            _LineDotStripMenuItem.Checked = true;
            _LineSolidStripMenuItem.Checked = false;

            // Reset Scale becomes available only after a zoom or a manual scale setup has saved
            // the original range.
            _resetScaleMenuItem.Enabled = false;

            GridLineStyle = LinePatternEnum.Dot;
            // The type must be stored before DisplayTitleText, which picks the header and axis
            // texts from it.
            _signatureType = sigType;

            DisplayTitleText();

            DisplaySignature = true;
            ShowOnly = false;
        }

        #endregion Constructor

        #region Private property

        /// <summary>
        /// Gets or sets the line pattern of the X and Y axis grid.
        /// </summary>
        private LinePatternEnum GridLineStyle
        {
            get
            {
                return gridLineStyle;
            }
            set
            {
                // One choice sets the pattern on the major and minor grids of both axes, so all
                // four grids always share the same pattern.
                gridLineStyle = value;
                Area area = this.chart_DiagGraph.ChartArea;
                ((ChartLineStyle)area.AxisX.GridMajor).Pattern = gridLineStyle;
                ((ChartLineStyle)area.AxisX.GridMinor).Pattern = gridLineStyle;
                ((ChartLineStyle)area.AxisY.GridMajor).Pattern = gridLineStyle;
                ((ChartLineStyle)area.AxisY.GridMinor).Pattern = gridLineStyle;
            }
        }

        #endregion Private property

        #region Public property

        /// <summary>
        /// Indicates whether the control can be added signature.
        /// </summary>
        public bool EnableDisplay
        {
            // True as soon as at least one entry is loaded, whether or not the control has been
            // hidden.
            get { return signatureResultEntries.Count > 0; }
        }

        /// <summary>
        /// Indicates whether the control contains the signature.
        /// </summary>
        public bool ContainsSignature
        {
            get
            {
                // A hidden control reports no signature even while entries remain loaded.
                if (!DisplaySignature)
                {
                    return false;
                }

                return signatureResultEntries.Count > 0;
            }
        }

        /// <summary>
        /// Indicates whether can be disaplyed the control.
        /// </summary>
        public bool DisplaySignature
        {
            get
            {
                return _displaySignature;
            }
            set
            {
                _displaySignature = value;
            }
        }

        /// <summary>
        /// Indicates whether can be disaplyed in showonly mode.
        /// </summary>
        public bool ShowOnly
        {
            get
            {
                return _showOnly;
            }
            set
            {
                _showOnly = value;
            }
        }

        /// <summary>
        /// Gets or sets the file path of data manager.
        /// </summary>
        public string DataManagerFilePath
        {
            get
            {
                return _dataManagerFilePath;
            }
            set
            {
                _dataManagerFilePath = value;
            }
        }

        #endregion Public property

        #region Public method

        /// <summary>
        /// Sets the state of short cut menu item.
        /// </summary>
        /// <param name="itemName">the tag name of short cut item.</param>
        /// <param name="subItemName">the tag name of sub item, if subItemName is null or empty then use itemName to find item.</param>
        public void SetMenuItemState(string itemName, string subItemName, bool state)
        {
            // Top-level items are matched by Name, not by Tag. With an empty subItemName the item
            // itself is set and the method returns at once. Otherwise only that item's drop-down
            // is searched, and after a sub-item match the outer loop still continues over the
            // remaining top-level items.
            foreach (ToolStripItem item in _shortCutMenuStrip.Items)
            {
                if (item.Name == itemName)
                {
                    if (string.IsNullOrEmpty(subItemName))
                    {
                        item.Enabled = state;
                        return;
                    }
                    else
                    {
                        foreach (ToolStripItem subItem in (item as ToolStripMenuItem).DropDownItems)
                        {
                            if (subItem.Name == subItemName)
                            {
                                subItem.Enabled = state;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initializes the controls
        /// </summary>
        public void Initialize(bool bMultiple)
        {
            // With a single signature, Hide and Show Only have nothing to act on, so they are
            // disabled. This method does not enable them again when true is passed.
            _multiple = bMultiple;
            if (!_multiple)
            {
                _ShowOnlyToolStripMenuItem.Enabled = false;
                _hideMenuItem.Enabled = false;
            }
            
            // Loading baseline 1, baseline 2 and last is offered only for standard signature
            // tests.
            if (_signatureType == SignatureType.StandardSignatureTest)
            {
                m_loadBaseline1ToolStripMenuItem.Enabled = true;
                m_loadBaseline2ToolStripMenuItem.Enabled = true;
                m_loadLastToolStripMenuItem.Enabled = true;
            }
            else
            {
                m_loadBaseline1ToolStripMenuItem.Enabled = false;
                m_loadBaseline2ToolStripMenuItem.Enabled = false;
                m_loadLastToolStripMenuItem.Enabled = false;
            }
              // The setpoint toggle is disabled for every type except step tests. For step tests
              // it keeps whatever state it already has.
              if (_signatureType != SignatureType.StepTest)
            {
                _SetPointStripMenuItem.Enabled = false;
            }

        }

        /// <summary>
        /// Import signature data from external file by the importer of the device.
        /// </summary>
        /// <param name="manufacturerId">Manufacturer id.</param>
        /// <param name="deviceTypeId">Device type id.</param>
        /// <param name="diagnosticData">Diagnostic data.</param>
        public void ImportData(string manufacturerId, string deviceTypeId, string diagnosticData)
        {
            // Set parameters to importer mananger
            ImporterManager importera = new ImporterManager(manufacturerId, deviceTypeId);

            // Create importer control
            ISignatureImporterCtrl importerCtrl = importera.CreateImporter() as ISignatureImporterCtrl;

            // If the created importer does not implement ISignatureImporterCtrl, the as-cast gives
            // null and nothing is imported.
            if (importerCtrl != null)
            {
                // The importer receives a fixed language code rather than the current UI language.
                string languageId = "E";
                List<SytaNix.Signature.SignatureData> datas = importerCtrl.ImportSignatureFrom(languageId, diagnosticData);
                // When nothing is imported, the method returns before LoadData, so the entries
                // already on the chart stay as they are.
                if (datas == null || datas.Count == 0)
                {
                    return;
                }

                // Every imported item gets the ids the importer was created with, and a null
                // serial number becomes an empty string before the entries are built.
                foreach (SytaNix.Signature.SignatureData item in datas)
                {
                    item.ManufacturerID = manufacturerId;
                    item.DeviceTypeID = deviceTypeId;

                    if (item.SerialNumber == null)
                    {
                        item.SerialNumber = string.Empty;
                    }
                }

                // LoadData replaces the current entries and drops any item whose type differs from
                // this control's signature type.
                LoadData(datas);
            }
        }

        /// <summary>
        /// Disable the shortcut menu items whose tag is in itemsTag.
        /// </summary>
        public void DisableRightClickMenu(List<string> itemsTag)
        {
            // Items are matched by Tag, unlike SetMenuItemState, which matches by Name. OfType
            // skips the separators and only top-level items are checked. Every designer item sets
            // a Tag, which the ToString call relies on.
            List<ToolStripMenuItem> itemList = _shortCutMenuStrip.Items.OfType<ToolStripMenuItem>().ToList();
            foreach (ToolStripMenuItem item in itemList)
            {
                if (itemsTag.Contains(item.Tag.ToString()))
                {
                    item.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Make all CheckedState of ContextMenu to default value.
        /// </summary>
        public void MakeDefaultChecked()
        {
            // Only menu state changes here. The chart's legend, grid pattern and axis ranges are
            // left untouched. LoadData calls this before building new series, which start without
            // symbols or setpoint series, matching the unchecked toggles.
            _LegendStripMenuItem.Checked = false;
            _showPointsStripMenuItem.Checked = false;
            _SetPointStripMenuItem.Checked = false;
            _LineSolidStripMenuItem.Checked = false;
            _LineSolidOrDotStripMenuItem.Checked = false;
            _LineDotStripMenuItem.Checked = false;
            _resetScaleMenuItem.Enabled = false;
        }

        /// <summary>
        /// Make all ContextMenu to default UI,such as enable or Disable the submenu Items.
        /// </summary>
        public void MakeDefaultUI(SignatureType type)
        {
            // Switches the signature type and disables nearly every menu item, leaving only Load
            // enabled. The blocks below then re-enable items according to the new type. This does
            // not rebuild the header or axis texts for the new type.
            _signatureType = type;
            _printMenuItem.Enabled = false;
            _scaleSetupMenuItem.Enabled = false;
            _LegendStripMenuItem.Enabled = false;
            _showPointsStripMenuItem.Enabled = false;
            _SetPointStripMenuItem.Enabled = false;
            _lineStyleStripMenuItem.Enabled = false;
            _reportMenuItem.Enabled = false;
            _hideMenuItem.Enabled = false;
            _ShowOnlyToolStripMenuItem.Enabled = false;
            _resetScaleMenuItem.Enabled = false;
            _clearMenuItem.Enabled = false;
            _exportToExcelMenuItem.Enabled = false;

            m_loadSignatureToolStripMenuItem.Enabled = true;

            ChartLabelsCollection cCollection = this.chart_DiagGraph.ChartLabels.LabelsCollection;
            // Makes the first chart label visible. DisplayTitleText sets its text.
            cCollection[0].Visible = true;
            // For the two view types, Show Only is rewired to raise ShowAllGraphDelegate instead
            // of toggling show-only mode. Its Tag becomes the show-all key, so UpdateCtrlTexts
            // translates it as a show-all action.
            if (type == SignatureType.ViewDiagResDiagnostics || type == SignatureType.ViewDiagResEntryLevelDiagnostics)
            {
                _ShowOnlyToolStripMenuItem.Enabled = true;
                _ShowOnlyToolStripMenuItem.Click -= new EventHandler(HandleShowOnly);
                _ShowOnlyToolStripMenuItem.Click += new EventHandler(_ShowAllGraphToolStripMenuItem_Click);
                _ShowOnlyToolStripMenuItem.Tag = ViewDiagResultConst.ShowAll;

                string text;
                // If the map has no text for the show-all key, the item keeps the text it already
                // had.
                if (ViewDiagResult.m_TextMap.TryGetValue(_ShowOnlyToolStripMenuItem.Tag.ToString(), out text))
                {
                    _ShowOnlyToolStripMenuItem.Text = text;
                }
            }

            // Baseline and last loading are enabled for the diagnostics view and for standard
            // signature tests, and disabled for the entry-level view. Other types keep the state
            // they already had.
            if (SignatureType.ViewDiagResDiagnostics == type || SignatureType.StandardSignatureTest == type)
            {
                m_loadBaseline1ToolStripMenuItem.Enabled = true;
                m_loadBaseline2ToolStripMenuItem.Enabled = true;
                m_loadLastToolStripMenuItem.Enabled = true;
            }
            else if (SignatureType.ViewDiagResEntryLevelDiagnostics == type)
            {
                m_loadBaseline1ToolStripMenuItem.Enabled = false;
                m_loadBaseline2ToolStripMenuItem.Enabled = false;
                m_loadLastToolStripMenuItem.Enabled = false;
            }

            // Observer mode runs last, so it overrides any earlier enabling of Load and Show Only.
            if (SignatureType.ObserverType == type)
            {
                m_loadSignatureToolStripMenuItem.Enabled = false;
                _ShowOnlyToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Sets whether loads data from external file to enable or disable.
        /// </summary>
        /// <param name="bEnable">Sets to enable if the value is true, else to disable.</param>
        public void SetEnableLoadDataFromMenu(bool bEnable)
        {
            m_loadSignatureToolStripMenuItem.Enabled = bEnable;
        }

        /// <summary>
        /// Load the signature data.
        /// </summary>
        /// <param name="datas">Signature data.</param>
        public void LoadData(List<SytaNix.Signature.SignatureData> datas)
        {
            // The entries and every chart series are cleared before the null check, so passing
            // null or an empty list leaves an empty chart.
            signatureResultEntries.Clear();
            //clears the chart data series
            this.chart_DiagGraph.ChartGroups[0].ChartData.SeriesList.Clear();

            if (datas == null || datas.Count == 0)
            {
                return;
            }

            MakeDefaultChecked();

            // load signature data
            for (int index = 0; index < datas.Count; index++)
            {
                // An item that throws while its type is converted or its entry is built is skipped
                // without notice, and the remaining items still load.
                try
                {
                    SytaNix.Signature.SignatureData sigData = datas[index];

                    if (ConversionUtil.ConvertFromType(sigData.Type) != _signatureType)
                    {
                        continue;
                    }

                    // The second argument is the number of entries kept so far: 0 for the first
                    // kept item, 1 for the next, and so on. It is taken before Add, and the sort
                    // below may change the list order afterwards.
                    SignatureResultEntry entry = new SignatureResultEntry(sigData, signatureResultEntries.Count);
                    signatureResultEntries.Add(entry);
                }
                catch (Exception)
                {
                }
            }
            // Sorting happens before any series is created, so the chart's series order follows
            // the sorted entry order.
            signatureResultEntries.Sort(new SignatureResultEntryValveTimeComparer());

            // Builds chart series for the entries kept above and turns axis autoscaling back on.
            DisplayDataWithTitleText();
        }

        private string SignatureTypeToString()
        {
            string signatureType = string.Empty;
            switch (_signatureType)
            {
                case SignatureType.StepTest:
                    signatureType = ViewDiagResultConst.stepTest;
                    break;
                case SignatureType.RampTest:
                    signatureType = ViewDiagResultConst.rampTest;
                    break;
                case SignatureType.PFCTest:
                    signatureType = ViewDiagResultConst.PFCTest;
                    break;
                case SignatureType.StandardSignatureTest:
                    signatureType = ViewDiagResultConst.stdSigTest;
                    break;
                case SignatureType.ExtendSignatureTest:
                    signatureType = ViewDiagResultConst.extSigTest;
                    break;
            }
            return signatureType;
        }

        /// <summary>
        /// Updates the text on AxisX and AxisY.
        /// </summary>
        public void UpdateAxisXYTextByCurDisplaySignatureType()
        {
            Area area = this.chart_DiagGraph.ChartArea;

            area.AxisX.Text = GetXText();
            area.AxisY.Text = GetYText();
        }

        /// <summary>
        /// Displays the signature data on the chart.
        /// </summary>
        private void DisplayDataWithTitleText()
        {
            // sets style about chart area
            Area area = this.chart_DiagGraph.ChartArea;
            // A new Font object is created each time the chart is redrawn from data.
            area.Style.Font = new Font("Verdana", 10, FontStyle.Bold);
            area.Visible = true;
            area.AxisX.GridMajor.Visible = true;
            ((ChartLineStyle)area.AxisX.GridMajor).Color = Color.Black;
            area.AxisX.GridMinor.Visible = true;
            ((ChartLineStyle)area.AxisX.GridMinor).Color = Color.DarkBlue;
            area.AxisY.GridMajor.Visible = true;
            ((ChartLineStyle)area.AxisY.GridMajor).Color = Color.Black;
            area.AxisY.GridMinor.Visible = true;
            ((ChartLineStyle)area.AxisY.GridMinor).Color = Color.DarkBlue;

            // Lets set a reference for the ChartGroup object to make the code better readable
            ChartGroup cg = this.chart_DiagGraph.ChartGroups[0];

            // Selects ChartType object
            cg.ChartType = Chart2DTypeEnum.XYPlot;

            ChartData cd = cg.ChartData;

            DataAnalysisConfig dConfig = new DataAnalysisConfig();
            // The config value is converted to an integer. Measured lines are drawn only when it
            // equals 1; any other number leaves them out.
            bool showLine = Convert.ToInt32(dConfig.ShowLine()) == 1 ? true : false;

            if (showLine)
            {
                foreach (SignatureResultEntry entry in signatureResultEntries)
                {
                    // One series per line of the entry. All of them share the entry's label and
                    // default colour, and only the first one gets a legend entry, so a signature
                    // with several lines appears once in the legend.
                    for (int i = 0; i < entry.Lines.Count; ++i)
                    {
                        ChartDataSeries cds = new ChartDataSeries();
                        cds.Label = entry.Label;
                        cd.SeriesList.Add(cds);
                        cds.FitType = FitTypeEnum.Spline;
                        // Copies the entry's PointF array into the series as its X and Y data.
                        cds.PointData.CopyDataIn(entry.Lines[i]);
                        cds.LineStyle.Color = entry.DefaultColor;
                        cds.LineStyle.Thickness = 2;
                        cds.LineStyle.Pattern = LinePatternEnum.Solid;
                        cds.LineStyle.LineJoin = LineJoin.Round;
                        cds.SymbolStyle.Shape = SymbolShapeEnum.None;
                        cds.SymbolStyle.Size = 0;
                        cds.SymbolStyle.OutlineWidth = 0;
                        cds.SymbolStyle.Color = entry.DefaultColor;
                        if (i != 0)
                        {
                            cds.LegendEntry = false;
                        }
                        // Recording the series on the entry lets click, tooltip and removal
                        // handlers find the entry from a chart series.
                        entry.DisplayLines.Add(cds);
                    }
                }
            }

            // Smoothed lines are drawn in black only for extended signature tests whose config
            // flag is 1. They go into DisplayLines too, so clicks and tooltips on them resolve to
            // the same entry. The first smoothed line also gets a legend entry, so with both flags
            // on each entry is listed twice.
            if ((Convert.ToInt32(dConfig.ShowsmoothFilterLine()) == 1) && (_signatureType == SignatureType.ExtendSignatureTest))
            { 
                foreach (SignatureResultEntry entry in signatureResultEntries)
                {
                    for (int i = 0; i < entry.smoothFilterLines.Count; ++i)
                    {
                        ChartDataSeries cds = new ChartDataSeries();
                        cds.Label = entry.Label;
                        cd.SeriesList.Add(cds);
                        cds.FitType = FitTypeEnum.Spline;
                        cds.PointData.CopyDataIn(entry.smoothFilterLines[i]);
                        cds.LineStyle.Color = Color.Black;
                        cds.LineStyle.Thickness = 2;
                        cds.LineStyle.Pattern = LinePatternEnum.Solid;
                        cds.LineStyle.LineJoin = LineJoin.Round;
                        cds.SymbolStyle.Shape = SymbolShapeEnum.None;
                        cds.SymbolStyle.Size = 0;
                        cds.SymbolStyle.OutlineWidth = 0;
                        cds.SymbolStyle.Color = entry.DefaultColor;

                        if (i != 0)
                        {
                            cds.LegendEntry = false;
                        }
                        entry.DisplayLines.Add(cds);
                    }
                }
            }

            // Lets the chart area scale itself automatically
            this.chart_DiagGraph.ChartArea.AxisX.AutoMin = true;
            // Autoscaling lets the axes refit to the new data. A range set earlier by zooming or
            // Scale Setup is then no longer applied.
            this.chart_DiagGraph.ChartArea.AxisX.AutoMax = true;
            this.chart_DiagGraph.ChartArea.AxisY.AutoMin = true;
            this.chart_DiagGraph.ChartArea.AxisY.AutoMax = true;
        }

        /// <summary>
        /// Gets the SignatureResultEntry from the ChartDataSeries.
        /// </summary>
        /// <param name="cds">ChartDataSeries</param>
        /// <returns>Return the SignatureResultEntry.</returns>
        private SignatureResultEntry GetSignatureResultEntrysFromChartDataSeries(ChartDataSeries cds)
        {
            // A linear search by reference through every entry's measured and setpoint series. It
            // returns the first owning entry, or null when no entry owns the series.
            foreach (SignatureResultEntry entry in signatureResultEntries)
            {
                foreach (ChartDataSeries chartDataSeries in entry.DisplayLines)
                {
                    if (chartDataSeries == cds)
                    {
                        return entry;
                    }
                }
                foreach (ChartDataSeries chartDataSeries in entry.SetPointDisplayLines)
                {
                    if (chartDataSeries == cds)
                    {
                        return entry;
                    }
                }
            }
            return null;
        }
        #endregion

        #endregion

        public void SaveScales()
        {
            // Only the first call records the axis range, so repeated zooms or scale setups do not
            // overwrite the range that Reset Scale goes back to.
            if (!_saved)
            {
                _saved = true;
                _xMin = chart_DiagGraph.ChartArea.AxisX.Min;
                _xMax = chart_DiagGraph.ChartArea.AxisX.Max;
                _yMin = chart_DiagGraph.ChartArea.AxisY.Min;
                _yMax = chart_DiagGraph.ChartArea.AxisY.Max;
            }
        }


        #region Event Handlers

      
        /// <summary>
        /// Sets the grid line style to solid.
        /// </summary>
        private void _LineSolidStripMenu(object sender, System.EventArgs e)
        {
            // By their designer text, _LineSolidOrDotStripMenuItem is Solid, _LineDotStripMenuItem
            // is Dot and _LineSolidStripMenuItem is None. After each of the three handlers exactly
            // one of them is checked.
            _LineSolidOrDotStripMenuItem.Checked = true;
            _LineDotStripMenuItem.Checked = false;
            _LineSolidStripMenuItem.Checked = false;
            GridLineStyle = LinePatternEnum.Solid;

        }

        /// <summary>
        /// Sets the grid line style to dotted.
        /// </summary>
        private void _LineDotStripMenu(object sender, System.EventArgs e)
        {
            _LineSolidOrDotStripMenuItem.Checked = false;
            _LineDotStripMenuItem.Checked = true;
            _LineSolidStripMenuItem.Checked = false;
            GridLineStyle = LinePatternEnum.Dot;
        }

        /// <summary>
        /// Hides the grid lines.
        /// </summary>
        private void _LineDottedStripMenu(object sender, System.EventArgs e)
        {
            _LineSolidOrDotStripMenuItem.Checked = false;
            _LineDotStripMenuItem.Checked = false;
            _LineSolidStripMenuItem.Checked = true;
            GridLineStyle = LinePatternEnum.None;
        }

        /// <summary>
        ///  Hides the ctrl
        /// </summary>
        private void _hideMenuItem_Click(object sender, EventArgs e)
        {
            // The flag is set before the event is raised, so a handler that checks
            // ContainsSignature already sees this control as hidden.
            DisplaySignature = false;
            this.ExecuteHideEvent();
        }

        private void HandleShowOnly(object sender, System.EventArgs e)
        {
            string tag;

            // Leaving show-only mode raises ShowAllEvent. Entering it raises ShowOnlyEvent with
            // this control, so the host knows which chart to keep.
            if (_showOnly)
            {
                _showOnly = false;

                _ShowOnlyToolStripMenuItem.Tag = ViewDiagResultConst.ShowOnly;
                _ShowOnlyToolStripMenuItem.Text = ViewDiagResultConst.showOnly;

                tag = ViewDiagResultConst.ShowOnly;
                ExecuteShowAllEvent();
            }
            else
            {
                _showOnly = true;

                _ShowOnlyToolStripMenuItem.Tag = ViewDiagResultConst.ShowAll;
                _ShowOnlyToolStripMenuItem.Text = ViewDiagResultConst.showAll;

                tag = ViewDiagResultConst.ShowAll;
                ExecuteShowOnlyEvent(this);
            }

            // The text set above is replaced by the translated text for the new tag when the map
            // has one.
            string text;
            if (ViewDiagResult.m_TextMap.TryGetValue(tag, out text))
            {
                _ShowOnlyToolStripMenuItem.Text = text;
            }
        }

        private void _ShowAllGraphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Used only after MakeDefaultUI has rewired Show Only for the view types. The host
            // decides what showing all graphs means.
            if (ShowAllGraphDelegate != null)
            {
                ShowAllGraphDelegate();
            }
        }

        /// <summary>
        /// Reset the scale of chart area
        /// </summary>
        private void _resetScaleMenuItem_Click(object sender, EventArgs e)
        {
            // Restores the range captured by the first SaveScales. In this control's own handlers,
            // the item is enabled only after SaveScales has run.
            this.chart_DiagGraph.ChartArea.AxisX.Min = _xMin;
            this.chart_DiagGraph.ChartArea.AxisX.Max = _xMax;
            this.chart_DiagGraph.ChartArea.AxisY.Min = _yMin;
            this.chart_DiagGraph.ChartArea.AxisY.Max = _yMax;
            // The item stays disabled until the next zoom or scale setup.
            this._resetScaleMenuItem.Enabled = false;
        }

        /// <summary>
        /// Removes the signature of the clicked series.
        /// </summary>
        private void _clearMenuItem_Click(object sender, EventArgs e)
        {
            // hitIndex comes from the last click. If it is unset, or outside the current series
            // list (for example after a reload with fewer series), nothing happens.
            if (hitIndex == -1 || hitIndex >= this.chart_DiagGraph.ChartGroups[0].ChartData.SeriesList.Count)
            {
                return;
            }
            ChartDataSeries cds = this.chart_DiagGraph.ChartGroups[0].ChartData[hitIndex];

            // The owning entry is passed to RemoveSignatureEvent. Removing the entry and its
            // series is left to the event's handler.
            SignatureResultEntry resultEntry = GetSignatureResultEntrysFromChartDataSeries(cds);
            RemoveCurrentClickedSignature(resultEntry);

            hitIndex = -1;
        }

        #region Excel export

        /// <summary>
        /// Writes the standard and extended signature test results to the work book.
        /// </summary>
        private void WriteSigTestSheets(C1XLBook book)
        {
            // A single three-decimal style object is shared by every numeric cell in the book.
            XLStyle numberStyle = new XLStyle(book);
            numberStyle.Format = ExportNumberFormat;
            // The 1-based sheet number is appended to each sheet name, so entries with the same
            // SheetName still get distinct sheets.
            int sheetNumber = 1;
            foreach (SignatureResultEntry entry in signatureResultEntries)
            {
                XLSheet sheet = AddEntrySheet(book, entry, sheetNumber);
                sheetNumber++;
                int row = WriteEntryHeader(sheet, entry);

                // Eight result headers are written. Results 1, 2, 3, 5 and 7 show the current
                // global pressure unit in brackets.
                sheet[row, 1].Value = string.Format("Result 1 ({0})", ViewDiagResult.DTMSettingPressureUnitType.ToString());
                sheet[row, 2].Value = string.Format("Result 2 ({0})", ViewDiagResult.DTMSettingPressureUnitType.ToString());
                sheet[row, 3].Value = string.Format("Result 3 ({0})", ViewDiagResult.DTMSettingPressureUnitType.ToString());
                sheet[row, 4].Value = "Result 4";
                sheet[row, 5].Value = string.Format("Result 5 ({0})", ViewDiagResult.DTMSettingPressureUnitType.ToString());
                sheet[row, 6].Value = "Result 6";
                sheet[row, 7].Value = string.Format("Result 7 ({0})", ViewDiagResult.DTMSettingPressureUnitType.ToString());
                sheet[row, 8].Value = "Result 8";
                row++;

                // Column i+1 holds the value of the i-th property name in
                // ReportConstants.SigTest_ResultProperties, read by reflection from the entry's
                // result.
                ExtSigTestResult result = entry.Results as ExtSigTestResult;
                for (int column = 1; column <= 8; column++)
                {
                    sheet[row, column].Style = numberStyle;
                }
                for (int i = 0; i < 8; i++)
                {
                    sheet[row, i + 1].Value = ReflectUtil.GetFloatObjectProperty(result, string.Format(CultureInfo.InvariantCulture, ReportConstants.SigTest_ResultProperties[i]));
                }
                row++;

                sheet[row, 0].Value = ExportRawDataLabel;
                row++;
                sheet[row, 1].Value = string.Format("Pressure ({0})", ViewDiagResult.DTMSettingPressureUnitType.ToString());
                sheet[row, 2].Value = ExportPositionHeader;
                row++;

                int lineNumber = 1;
                foreach (PointF[] line in entry.Lines)
                {
                    // The line label is written only when the entry's Source is non-zero. The
                    // points are written in every case.
                    if (entry.Source != 0)
                    {
                        sheet[row, 0].Value = ExportLinePrefix + lineNumber;
                    }
                    lineNumber++;
                    // WritePoints returns the row after the last point, so consecutive lines are
                    // stacked with no blank row between them.
                    row = WritePoints(sheet, row, 1, line, numberStyle);
                }
            }
        }

        /// <summary>
        /// Writes the ramp test results to the work book.
        /// </summary>
        private void WriteRampTestSheets(C1XLBook book)
        {
            XLStyle numberStyle = new XLStyle(book);
            numberStyle.Format = ExportNumberFormat;
            int sheetNumber = 1;
            foreach (SignatureResultEntry entry in signatureResultEntries)
            {
                XLSheet sheet = AddEntrySheet(book, entry, sheetNumber);
                sheetNumber++;
                int row = WriteEntryHeader(sheet, entry);

                // The ramp header row puts Step in column 1, so the six summary values fill
                // columns 2 to 7 and the per-step errors fill columns 5 to 7.
                WriteRampResultHeaders(sheet, row);
                row++;

                RampTestResult result = entry.Results as RampTestResult;
                for (int column = 2; column <= 7; column++)
                {
                    sheet[row, column].Style = numberStyle;
                }
                for (int i = 0; i < 6; i++)
                {
                    sheet[row, i + 2].Value = ReflectUtil.GetFloatObjectProperty(result, string.Format(CultureInfo.InvariantCulture, ReportConstants.RampTest_ResultProperties[i]));
                }
                row++;

                // One row per step result: Up or Down in column 1, then the maximum, minimum and
                // average error in columns 5 to 7.
                foreach (RampTestStepResult stepResult in result.StepResults)
                {
                    WriteErrorRow(sheet, row, stepResult.IsUp, stepResult.MaxError, stepResult.MinError, stepResult.AverageError, numberStyle);
                    row++;
                }
                // Leaves one empty row between the step rows and the raw data block.
                row++;

                sheet[row, 0].Value = ExportRawDataLabel;
                row++;
                sheet[row, 1].Value = "Setpoint";
                sheet[row, 2].Value = ExportPositionHeader;
                row++;

                int lineNumber = 1;
                foreach (PointF[] line in entry.Lines)
                {
                    // Unlike the signature test sheets, every line gets a Line n label regardless
                    // of Source.
                    sheet[row, 0].Value = ExportLinePrefix + lineNumber;
                    lineNumber++;
                    row = WritePoints(sheet, row, 1, line, numberStyle);
                }
            }
        }

        /// <summary>
        /// Writes the PFC test results to the work book.
        /// </summary>
        private void WritePfcTestSheets(C1XLBook book)
        {
            XLStyle numberStyle = new XLStyle(book);
            numberStyle.Format = ExportNumberFormat;
            int sheetNumber = 1;
            foreach (SignatureResultEntry entry in signatureResultEntries)
            {
                XLSheet sheet = AddEntrySheet(book, entry, sheetNumber);
                sheetNumber++;
                int row = WriteEntryHeader(sheet, entry);

                // Uses the same layout as the ramp sheet, including the ramp header texts and the
                // RampTest_ResultProperties names, which are read from the PFC result.
                WriteRampResultHeaders(sheet, row);
                row++;

                PFCTestResult result = entry.Results as PFCTestResult;
                for (int column = 2; column <= 7; column++)
                {
                    sheet[row, column].Style = numberStyle;
                }
                for (int i = 0; i < 6; i++)
                {
                    sheet[row, i + 2].Value = ReflectUtil.GetFloatObjectProperty(result, string.Format(CultureInfo.InvariantCulture, ReportConstants.RampTest_ResultProperties[i]));
                }
                row++;

                foreach (PFCTestStepResult stepResult in result.StepResults)
                {
                    WriteErrorRow(sheet, row, stepResult.IsUp, stepResult.MaxError, stepResult.MinError, stepResult.AverageError, numberStyle);
                    row++;
                }
                row++;

                sheet[row, 0].Value = ExportRawDataLabel;
                row++;
                // Here the raw data X column is labelled Input instead of Setpoint.
                sheet[row, 1].Value = "Input";
                sheet[row, 2].Value = ExportPositionHeader;
                row++;

                int lineNumber = 1;
                foreach (PointF[] line in entry.Lines)
                {
                    sheet[row, 0].Value = ExportLinePrefix + lineNumber;
                    lineNumber++;
                    row = WritePoints(sheet, row, 1, line, numberStyle);
                }
            }
        }

        /// <summary>
        /// Writes the step test results to the work book.
        /// </summary>
        private void WriteStepTestSheets(C1XLBook book)
        {
            XLStyle numberStyle = new XLStyle(book);
            numberStyle.Format = ExportNumberFormat;
            int sheetNumber = 1;
            foreach (SignatureResultEntry entry in signatureResultEntries)
            {
                XLSheet sheet = AddEntrySheet(book, entry, sheetNumber);
                sheetNumber++;
                int row = WriteEntryHeader(sheet, entry);

                // Column 1 holds the step label, and columns 2 to 6 hold overshoot, error, T86,
                // T63 and Td. The first two headers are translated.
                sheet[row, 1].Value = ExportStepHeader;
                sheet[row, 2].Value = ToolUtility.TranslateString("StepTestOvershoot", "Overshoot") + " (%)";
                sheet[row, 3].Value = ToolUtility.TranslateString("StepTestError", "Error") + " (%)";
                sheet[row, 4].Value = "T86 (s)";
                sheet[row, 5].Value = "T63 (s)";
                sheet[row, 6].Value = "Td (s)";
                row++;

                StepTestResult result = entry.Results as StepTestResult;
                int stepNumber = 1;
                foreach (StepTestStepResult stepResult in result.StepResults)
                {
                    WriteStepResultRow(sheet, row, ExportLinePrefix + stepNumber, stepResult.MaxOvershoot, stepResult.AverageError,
                        stepResult.T86, stepResult.T63, stepResult.Td, numberStyle);
                    row++;
                    stepNumber++;
                }

                WriteStepResultRow(sheet, row, "Max", result.MaxOvershoot, result.MaxError, result.MaxT86, result.MaxT63, result.MaxTd, numberStyle);
                row++;
                WriteStepResultRow(sheet, row, "Min", result.MinOvershoot, result.MinError, result.MinT86, result.MinT63, result.MinTd, numberStyle);
                row++;
                WriteStepResultRow(sheet, row, "Average", result.AverageOvershoot, result.AverageError, result.AverageT86, result.AverageT63, result.AverageTd, numberStyle);
                row++;
                row++;

                // Step data fills columns 1 and 2, and setpoint data fills columns 4 and 5,
                // starting on the same row. If the block starts at row 30, both titles go on row
                // 30, both headers on row 31 and points from row 32, each block advancing its own
                // row counter.
                int setPointRow = row;
                sheet[row, 0].Value = "Step Data";
                row++;
                sheet[row, 1].Value = ExportTimeHeader;
                sheet[row, 2].Value = ExportPositionHeader;
                row++;

                stepNumber = 1;
                foreach (PointF[] line in entry.StepLines)
                {
                    sheet[row, 0].Value = ExportLinePrefix + stepNumber;
                    stepNumber++;
                    row = WritePoints(sheet, row, 1, line, numberStyle);
                }

                sheet[setPointRow, 3].Value = "Setpoint Data";
                setPointRow++;
                sheet[setPointRow, 4].Value = ExportTimeHeader;
                sheet[setPointRow, 5].Value = "Setpoint (%)";
                setPointRow++;

                stepNumber = 1;
                foreach (PointF[] line in entry.StepSetPointLines)
                {
                    sheet[setPointRow, 3].Value = ExportLinePrefix + stepNumber;
                    stepNumber++;
                    setPointRow = WritePoints(sheet, setPointRow, 4, line, numberStyle);
                }
            }
        }

        /// <summary>
        /// Adds a sheet for the signature entry, its name is cut to the last 31 characters.
        /// </summary>
        private XLSheet AddEntrySheet(C1XLBook book, SignatureResultEntry entry, int sheetNumber)
        {
            // Excel sheet names are limited to 31 characters, and keeping the tail keeps the
            // number suffix. A 32-character SheetName plus _3 is 34 characters, so the first 3
            // characters are dropped and the name still ends in _3.
            string sheetName = entry.SheetName + SheetNameSeparator + sheetNumber;
            if (sheetName.Length > 31)
            {
                sheetName = sheetName.Substring(sheetName.Length - 31);
            }
            return book.Sheets.Add(sheetName);
        }

        /// <summary>
        /// Writes the type, tag, device, start time and settings of the entry.
        /// </summary>
        /// <returns>The row below the results title.</returns>
        private int WriteEntryHeader(XLSheet sheet, SignatureResultEntry entry)
        {
            // The layout is fixed: type on row 0, tag block on rows 2 and 3, device block on rows
            // 5 to 7, start time on row 9, Settings on row 11 and one setting per row from row 12.
            // With no settings, Results lands on row 13 and 14 is returned.
            int row = 0;
            sheet[row, 0].Value = "Type";
            sheet[row, 1].Value = entry.Type;
            row += 2;

            sheet[row, 0].Value = "Tag Information";
            row++;
            sheet[row, 1].Value = "Tag";
            sheet[row, 2].Value = entry.SignatureData.Tag;
            row += 2;

            sheet[row, 0].Value = "Device Information";
            row++;
            sheet[row, 1].Value = "Manufacturer ID";
            sheet[row, 2].Value = "Device Type ID";
            sheet[row, 3].Value = "Device ID";
            row++;
            sheet[row, 1].Value = ToolUtility.ConvertToHex(entry.SignatureData.ManufacturerID, true);
            sheet[row, 2].Value = ToolUtility.ConvertToHex(entry.SignatureData.DeviceTypeID, true);
            sheet[row, 3].Value = entry.SignatureData.DeviceID;
            row += 2;

            sheet[row, 0].Value = "Start Time";
            sheet[row, 1].Value = entry.StartTime;
            row += 2;

            sheet[row, 0].Value = "Settings";
            row++;
            for (int i = 0; i < entry.SettingList.Count; i++)
            {
                string value = entry.SettingList[i].Item2;
                // A setting whose name contains pressure, in any case, must hold an integer.
                // FormatPressureString parses it, and a parse failure is not caught here: it
                // reaches the export handler's catch, which aborts the export with a message.
                if (entry.SettingList[i].Item1.ToLower().Contains(ExportPressureSettingKey))
                {
                    value = FormatPressureString(value);
                }
                // The catch covers a null value, whose Contains call throws, and writes an empty
                // cell for that setting instead.
                try
                {
                    if (value.Contains(ExportSettingSearchText))
                    {
                        value = value.Replace(ExportSettingSearchText, ExportSettingReplaceText);
                    }
                }
                catch
                {
                    value = string.Empty;
                }
                sheet[row, 1].Value = entry.SettingList[i].Item1;
                sheet[row, 2].Value = value;
                row++;
            }
            // Leaves one empty row between the last setting and the Results title.
            row++;

            sheet[row, 0].Value = "Results";
            row++;
            return row;
        }

        /// <summary>
        /// Column 1 is Step, columns 2 to 4 hold the generic result titles and columns 5 to 7 hold
        /// the error titles. Both the ramp and the PFC sheets use this row.
        /// </summary>
        private void WriteRampResultHeaders(XLSheet sheet, int row)
        {
            sheet[row, 1].Value = ExportStepHeader;
            sheet[row, 2].Value = "Result 1";
            sheet[row, 3].Value = "Result 2";
            sheet[row, 4].Value = "Result 3";
            sheet[row, 5].Value = "Max Error (%)";
            sheet[row, 6].Value = "Min Error (%)";
            sheet[row, 7].Value = "Average Error (%)";
        }

        /// <summary>
        /// Only columns 5 to 7 get the number style. The values are written as invariant-culture
        /// strings, so the decimal separator is a dot whatever the thread culture.
        /// </summary>
        private void WriteErrorRow(XLSheet sheet, int row, bool isUp, object maxError, object minError, object averageError, XLStyle numberStyle)
        {
            sheet[row, 1].Value = isUp ? ExportUpLabel : ExportDownLabel;
            sheet[row, 5].Style = numberStyle;
            sheet[row, 6].Style = numberStyle;
            sheet[row, 7].Style = numberStyle;
            sheet[row, 5].Value = FormatExportValue(maxError);
            sheet[row, 6].Value = FormatExportValue(minError);
            sheet[row, 7].Value = FormatExportValue(averageError);
        }

        /// <summary>
        /// Overshoot and error are written as given. The three times are nullable and rounded: a
        /// T63 of 1.23456 becomes 1.235, and a missing Td leaves its cell empty.
        /// </summary>
        private void WriteStepResultRow(XLSheet sheet, int row, string label, object overshoot, object error,
            float? t86, float? t63, float? td, XLStyle numberStyle)
        {
            sheet[row, 1].Value = label;
            for (int column = 2; column <= 6; column++)
            {
                sheet[row, column].Style = numberStyle;
            }
            sheet[row, 2].Value = FormatExportValue(overshoot);
            sheet[row, 3].Value = FormatExportValue(error);
            sheet[row, 4].Value = FormatOptionalValue(t86);
            sheet[row, 5].Value = FormatOptionalValue(t63);
            sheet[row, 6].Value = FormatOptionalValue(td);
        }

        /// <summary>
        /// Writes the points of a line in two columns.
        /// </summary>
        /// <returns>The row below the last point.</returns>
        private int WritePoints(XLSheet sheet, int row, int column, PointF[] points, XLStyle numberStyle)
        {
            // Each point takes one row, with X in the given column and Y in the next. For an empty
            // array the starting row is returned unchanged.
            foreach (PointF point in points)
            {
                sheet[row, column].Style = numberStyle;
                sheet[row, column + 1].Style = numberStyle;
                sheet[row, column].Value = FormatExportValue(point.X);
                sheet[row, column + 1].Value = FormatExportValue(point.Y);
                row++;
            }
            return row;
        }

        private string FormatExportValue(object value)
        {
            // The {0} format with the invariant culture writes the value unrounded, so 0.5f
            // becomes 0.5 and 1.23456f keeps all its digits.
            return string.Format(CultureInfo.InvariantCulture, ExportValueFormat, value);
        }

        private string FormatOptionalValue(float? value)
        {
            if (value.HasValue)
            {
                // The rounding to three decimals happens in ToString, which uses the current
                // thread culture. The outer invariant Format only inserts the resulting string.
                return string.Format(CultureInfo.InvariantCulture, ExportValueFormat, value.Value.ToString(ExportNumberFormat));
            }
            return string.Empty;
        }

        #endregion Excel export

        /// <summary>
        /// Raises the clear data event.
        /// </summary>
        private void _clearDataMenuItem_Click(object sender, EventArgs e)
        {
            // The thread culture helper runs before the handler, as in the external-file and
            // internal-data load handlers. hitIndex is reset only when a handler is attached.
            CommonHelper.SetCurrentThreadCultureInfo();
            if (clearDataEvent != null)
            {
                hitIndex = -1;
                clearDataEvent();
            }
        }

        /// <summary>
        /// Exports the displayed signatures to an excel file.
        /// </summary>
        private void _exportToExcelMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = ExcelFileFilter;
                saveFileDialog.FilterIndex = 0;
                saveFileDialog.DefaultExt = ExcelDefaultExt;
                saveFileDialog.AddExtension = true;
                saveFileDialog.RestoreDirectory = true;
                // Cancelling the dialog returns before any book is created or file is written.
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                string fileName = saveFileDialog.FileName;
                C1XLBook book = new C1XLBook();
                // Clearing the new book's sheets leaves only the per-entry sheets written below.
                book.Sheets.Clear();
                // Each type has its own layout. The extended and standard signature tests share
                // one. Any other type writes no sheets before Save.
                if (_signatureType == SignatureType.StepTest)
                {
                    WriteStepTestSheets(book);
                }
                else if (_signatureType == SignatureType.RampTest)
                {
                    WriteRampTestSheets(book);
                }
                else if (_signatureType == SignatureType.PFCTest)
                {
                    WritePfcTestSheets(book);
                }
                else if (_signatureType == SignatureType.ExtendSignatureTest || _signatureType == SignatureType.StandardSignatureTest)
                {
                    WriteSigTestSheets(book);
                }
                book.Save(fileName);
                // After saving, the file is opened through the helper with the Excel program hint.
                OpenFileHelper.OpenFilePath(fileName, "Excel");
            }
            catch (Exception)
            {
                // Any exception from the dialog, the writing, the save or the open ends here and
                // shows one translated message. Part of the file may already exist.
                MessageBox.Show(SignatureInformationExtractUtil.TranslateString("Failed to export the data to Excel."));
            }
        }

        /// <summary>
        /// Shows the result report of the current signature type.
        /// </summary>
        /// <param name="sender">System component triggering this function.</param>
        /// <param name="e">Event parameters.</param>
        private void _reportMenuItem_Click(object sender, EventArgs e)
        {
            // Each listed type opens its modal result form over the whole entry list, with this
            // control as owner. Other types do nothing.
            switch (_signatureType)
            {
                case SignatureType.StepTest:
                    StepTestResultForm stepTestResultForm = new StepTestResultForm(signatureResultEntries);
                    stepTestResultForm.ShowDialog(this);
                    break;
                case SignatureType.RampTest:
                    RampTestResultForm rampTestResultForm = new RampTestResultForm(signatureResultEntries);
                    rampTestResultForm.ShowDialog(this);
                    break;
                case SignatureType.PFCTest:
                    PFCTestResultForm pfcTestResultForm = new PFCTestResultForm(signatureResultEntries);
                    pfcTestResultForm.ShowDialog(this);
                    break;
                case SignatureType.ExtendSignatureTest:
                    {
                        // Before the form opens, the shared pressure unit is set back to the unit
                        // the X-axis text was last built with.
                        RestorePressureUnitType();
                        SigTestResultForm sigTestResultForm = new SigTestResultForm(ViewDiagResultConst.extSigTest, signatureResultEntries);
                        sigTestResultForm.ShowDialog(this);
                    }
                    break;
                case SignatureType.StandardSignatureTest:
                    {
                        RestorePressureUnitType();
                        SigTestResultForm sigTestResultForm = new SigTestResultForm(ViewDiagResultConst.stdSigTest, signatureResultEntries);
                        sigTestResultForm.ShowDialog(this);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the pressure unit back to the one used for the axis text.
        /// </summary>
        private void RestorePressureUnitType()
        {
            // Compares enum names. A remembered name other than psi, bar or kPa leaves the setting
            // unchanged. For example, if the axis was built with bar and the setting is now psi,
            // it is set back to bar.
            if (_prePressUnitType != ViewDiagResult.DTMSettingPressureUnitType.ToString())
            {
                if (_prePressUnitType == EPressureUnitType.psi.ToString())
                {
                    ViewDiagResult.DTMSettingPressureUnitType = EPressureUnitType.psi;
                }
                else if (_prePressUnitType == EPressureUnitType.bar.ToString())
                {
                    ViewDiagResult.DTMSettingPressureUnitType = EPressureUnitType.bar;
                }
                else if (_prePressUnitType == EPressureUnitType.kPa.ToString())
                {
                    ViewDiagResult.DTMSettingPressureUnitType = EPressureUnitType.kPa;
                }
            }
        }

        /// <summary>
        /// Called by RemoveSignature to add signature data.
        /// </summary>
        /// <param name="datas">Signature data.</param>
        public void AddData(List<SytaNix.Signature.SignatureData> datas)
        {
            // Unlike LoadData, nothing is cleared, items are not filtered by type and exceptions
            // are not caught. The new entries' index starts at the current count, so with 3
            // entries the next one gets 3.
            if (datas == null || datas.Count == 0)
            {
                return;
            }

            // load signature data
            for (int index = 0; index < datas.Count; index++)
            {
                SignatureResultEntry entry = new SignatureResultEntry(datas[index], signatureResultEntries.Count);
                signatureResultEntries.Add(entry);
            }
            signatureResultEntries.Sort(new SignatureResultEntryValveTimeComparer());

            // Builds series for every entry in the list, not only the entries just added.
            DisplayDataWithTitleText();
        }

        private void _LoadBaseline1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The load request is raised only when someone listens. The click index is cleared
            // first so that a later Clear does not use an index from the old series list.
            if (LoadSignatureEvent != null)
            {
                hitIndex = -1;
                LoadSignatureEvent(LoadSignatureType.Baseline1);
            }
        }

        private void _LoadBaseline2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LoadSignatureEvent != null)
            {
                hitIndex = -1;
                LoadSignatureEvent(LoadSignatureType.Baseline2);
            }
        }

        private void _LoadLastToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LoadSignatureEvent != null)
            {
                hitIndex = -1;
                LoadSignatureEvent(LoadSignatureType.Last);
            }
        }

        /// <summary>
        /// Loads data from an external file.
        /// </summary>
        private void _LoadExternalFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets the thread culture before asking the host to load the external file.
            CommonHelper.SetCurrentThreadCultureInfo();
            if (LoadExternalFileDataEventHandler != null)
            {
                hitIndex = -1;
                LoadExternalFileDataEventHandler();
            }
        }

        /// <summary>
        /// Loads the internal data.
        /// </summary>
        private void _LoadInternalDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonHelper.SetCurrentThreadCultureInfo();
            if (LoadInternalDataEvent != null)
            {
                hitIndex = -1;
                LoadInternalDataEvent();
            }
        }

        private string SignatureTypeToAxisYString()
        {
            // DisplayTitleText uses this result as the chart header. Each type tries its
            // translated graph title and falls back to the type name constant. Unknown types give
            // an empty header.
            string ytext = string.Empty;
            switch (_signatureType)
            {
                case SignatureType.StandardSignatureTest:
                    if (!ViewDiagResult.m_TextMap.TryGetValue(ViewDiagResultConst.stdSigTestGraphTitle, out ytext))
                    {
                        ytext = ViewDiagResultConst.stdSigTest;
                    }
                    break;
                case SignatureType.ExtendSignatureTest:
                    if (!ViewDiagResult.m_TextMap.TryGetValue(ViewDiagResultConst.extSigTestGraphTitle, out ytext))
                    {
                        ytext = ViewDiagResultConst.extSigTest;
                    }
                    break;
                case SignatureType.StepTest:
                    if (!ViewDiagResult.m_TextMap.TryGetValue(ViewDiagResultConst.stepTestGraphTitle, out ytext))
                    {
                        ytext = ViewDiagResultConst.stepTest;
                    }
                    break;
                case SignatureType.RampTest:
                    if (!ViewDiagResult.m_TextMap.TryGetValue(ViewDiagResultConst.rampTestGraphTitle, out ytext))
                    {
                        ytext = ViewDiagResultConst.rampTest;
                    }
                    break;
                case SignatureType.PFCTest:
                    if (!ViewDiagResult.m_TextMap.TryGetValue(ViewDiagResultConst.pfcTestGraphTitle, out ytext))
                    {
                        ytext = ViewDiagResultConst.PFCTest;
                    }
                    break;
                default:
                    ytext = string.Empty;
                    break;
            }
            return ytext;
        }

        private string SignatureTypeToAxisYFooterString()
        {
            string ytext;
            // When the map has no entry for the footer key, the key itself is used as the footer
            // text.
            if (!ViewDiagResult.m_TextMap.TryGetValue(ViewDiagResultConst.graphFooterText, out ytext))
            {
                ytext = ViewDiagResultConst.graphFooterText;
            }
            return ytext;
        }

        private string FormatPressureString(string p)
        {
            // Splits the integer into digit groups: value / 10000, then the next two digits, then
            // the last two. For example, 20305 becomes 2 / 3 / 5. int.Parse throws on text that is
            // not an integer.
            int value = int.Parse(p);
            int pressureUnitType = value / 10000;
            int pressureGaugeType = (value - pressureUnitType * 10000) / 100;
            int pressureType = value - pressureUnitType * 10000 - pressureGaugeType * 100;
            return Convert.ToString(pressureUnitType) + @" / " + Convert.ToString(pressureGaugeType) + @" / " + Convert.ToString(pressureType);

        }

        /// <summary>
        /// Gets the value of X-axis.
        /// </summary>
        /// <returns>The value of X-axis.</returns>
        private string GetXText()
        {
            string xtext;
                // Both signature test types use the standard X label. The current pressure unit is
                // appended through the graphYPressureLabelText format and remembered in
                // _prePressUnitType. The other types leave the remembered unit as it was.
                switch (_signatureType)
            {
                case SignatureType.StandardSignatureTest:
                    if (!ViewDiagResult.m_TextMap.TryGetValue(ViewDiagResultConst.stdSigTestXaxisLabelText, out xtext))
                    {
                        xtext = ViewDiagResultConst.stdSigTestXaxisLabelText;
                    }

                    xtext += string.Format(ViewDiagResultConst.graphYPressureLabelText, ViewDiagResult.DTMSettingPressureUnitType.ToString());
                    _prePressUnitType = ViewDiagResult.DTMSettingPressureUnitType.ToString();
                    break;
                case SignatureType.ExtendSignatureTest:
                    if (!ViewDiagResult.m_TextMap.TryGetValue(ViewDiagResultConst.stdSigTestXaxisLabelText, out xtext))
                    {
                        xtext = ViewDiagResultConst.stdSigTestXaxisLabelText;
                    }

                    xtext += string.Format(ViewDiagResultConst.graphYPressureLabelText, ViewDiagResult.DTMSettingPressureUnitType.ToString());
                    _prePressUnitType = ViewDiagResult.DTMSettingPressureUnitType.ToString();
                    break;

                case SignatureType.StepTest:
                    if (!ViewDiagResult.m_TextMap.TryGetValue(ViewDiagResultConst.stepTestXaxisLabelText, out xtext))
                    {
                        xtext = ViewDiagResultConst.stepTestXaxisLabelText;
                    }
                    break;

                case SignatureType.RampTest:
                    if (!ViewDiagResult.m_TextMap.TryGetValue(ViewDiagResultConst.rampTestXaxisLabelText, out xtext))
                    {
                        xtext = ViewDiagResultConst.rampTestXaxisLabelText;
                    }
                    break;

                case SignatureType.PFCTest:
                    if (!ViewDiagResult.m_TextMap.TryGetValue(ViewDiagResultConst.pfcTestXaxisLabelText, out xtext))
                    {
                        xtext = ViewDiagResultConst.pfcTestXaxisLabelText;
                    }
                    break;
                default:
                    xtext = string.Empty;
                    break;
            }
            return xtext;
        }

        /// <summary>
        /// Gets the value of Y-axis.
        /// </summary>
        /// <returns>The value of Y-axis.</returns>
        private string GetYText()
        {
            string ytext;
            // All signature types share one Y-axis label, and the key itself is the fallback text.
            if (!ViewDiagResult.m_TextMap.TryGetValue(ViewDiagResultConst.yLabel, out ytext))
            {
                ytext = ViewDiagResultConst.yLabel;
            }
            return ytext;
        }

        /// <summary>
        /// Updates the tool tip texts of the displayed signatures.
        /// </summary>
        private void UpdateToopTipText()
        {
            // entry.UpdateToopTipText is called once per displayed series, so an entry with three
            // series updates three times, and an entry with no series is not updated.
            foreach (SignatureResultEntry entry in signatureResultEntries)
            {
                foreach (ChartDataSeries cds in entry.DisplayLines)
                {
                    entry.UpdateToopTipText();
                }
                foreach (ChartDataSeries cds in entry.SetPointDisplayLines)
                {
                    entry.UpdateToopTipText();
                }
            }
        }

        /// <summary>
        /// Reset the AxisY ,Header and Footer of chart area
        /// </summary>
        private void DisplayTitleText()
        {
            // The axis texts are built first, which also records the pressure unit for the report.
            // The header and footer follow.
            UpdateAxisXYTextByCurDisplaySignatureType();
            chart_DiagGraph.Header.Text = SignatureTypeToAxisYString();
            chart_DiagGraph.Footer.Text = SignatureTypeToAxisYFooterString();
            chart_DiagGraph.Footer.ResetSizeDefault();

            string text;
            // The first chart label gets the translated second title at a fixed 243 by 64 size
            // only when the map has that text. Otherwise its text is kept.
            if (ViewDiagResult.m_TextMap.TryGetValue(ViewDiagResultConst.viewDiagResSecondTitleText, out text))
            {
                chart_DiagGraph.ChartLabels.LabelsCollection[0].Text = text;
                chart_DiagGraph.ChartLabels.LabelsCollection[0].Size = new Size(243, 64);
            }
        }

        /// <summary>
        /// Updates all chart label texts, such as short cut menu item,chart area and chart footer 
        /// </summary>
        public void UpdateCtrlTexts()
        {
            // Collects the top-level items plus the grid-style and Load sub-items. An item whose
            // Tag is not a key keeps its text. Show Only is translated by its current Tag, so it
            // names the action it will perform next.
            List<ToolStripMenuItem> items = _shortCutMenuStrip.Items.OfType<ToolStripMenuItem>().ToList();
            items.AddRange(_lineStyleStripMenuItem.DropDownItems.OfType<ToolStripMenuItem>().ToList());
            items.AddRange(m_loadSignatureToolStripMenuItem.DropDownItems.OfType<ToolStripMenuItem>().ToList());
            foreach (ToolStripMenuItem item in items)
            {
                string text;
                if (item.Tag != null && ViewDiagResult.m_TextMap.TryGetValue(item.Tag.ToString(), out text))
                {
                    item.Text = text;
                }
            }
            DisplayTitleText();
            UpdateToopTipText();
        }

        /// <summary>
        /// Highlights the lines of the clicked signature.
        /// </summary>
        private void chart_DiagGraph_Click(object sender, EventArgs e)
        {
            // The mouse position is read at event time and converted to chart coordinates. A hit
            // counts only within a distance of 3 and only if it differs from the current
            // selection, so clicking the selected series again, or clicking empty space, changes
            // nothing.
            Point point = this.chart_DiagGraph.PointToClient(Control.MousePosition);
            int seriesIndex = -1;
            int distance = -1;
            if (this.chart_DiagGraph.ChartGroups[0].CoordToSeriesIndex(point.X, point.Y, PlotElementEnum.Series, ref seriesIndex, ref distance)
                && distance <= 3 && seriesIndex != hitIndex)
            {
                // The previous selection is de-highlighted only if its index is still inside the
                // series list.
                if (hitIndex != -1 && hitIndex < this.chart_DiagGraph.ChartGroups[0].ChartData.SeriesList.Count)
                {
                    ChartDataSeries previousSeries = this.chart_DiagGraph.ChartGroups[0].ChartData[hitIndex];
                    if (previousSeries != null)
                    {
                        SignatureResultEntry previousEntry = GetSignatureResultEntrysFromChartDataSeries(previousSeries);
                        if (previousEntry != null)
                        {
                            previousEntry.DeHighlightLines();
                        }
                    }
                }

                // Every series of the clicked entry is highlighted, not only the one under the
                // mouse, because the lookup returns the owning entry.
                hitIndex = seriesIndex;
                if (hitIndex != -1)
                {
                    ChartDataSeries cds = this.chart_DiagGraph.ChartGroups[0].ChartData[hitIndex];
                    SignatureResultEntry entry = GetSignatureResultEntrysFromChartDataSeries(cds);
                    if (entry != null)
                    {
                        entry.HighlightLines();
                    }
                }
            }
        }

        private void chart_DiagGraph_MouseLeave(object sender, EventArgs e)
        {
            // Clearing the tooltip text as well as hiding it keeps the old signature's tip from
            // reappearing when the mouse comes back.
            _superTooltip.SetToolTip(this.chart_DiagGraph, string.Empty);
            _superTooltip.Hide();
        }

        /// <summary>
        /// Shows the tool tip of the signature under the mouse.
        /// </summary>
        private void chart_DiagGraph_MouseMove(object sender, MouseEventArgs e)
        {
            // Uses the same hit test as a click. Over a series, the tooltip shows its entry's
            // text; a series with no owning entry leaves the previous tooltip. Anywhere else the
            // tooltip is cleared and hidden.
            Point point = this.chart_DiagGraph.PointToClient(Control.MousePosition);
            int seriesIndex = -1;
            int distance = -1;
            if (this.chart_DiagGraph.ChartGroups[0].CoordToSeriesIndex(point.X, point.Y, PlotElementEnum.Series, ref seriesIndex, ref distance)
                && distance <= 3 && seriesIndex != -1)
            {
                ChartDataSeries cds = this.chart_DiagGraph.ChartGroups[0].ChartData[seriesIndex];
                SignatureResultEntry entry = GetSignatureResultEntrysFromChartDataSeries(cds);
                if (entry != null)
                {
                    _superTooltip.SetToolTip(this.chart_DiagGraph, entry.ToolTip);
                }
                return;
            }

            _superTooltip.SetToolTip(this.chart_DiagGraph, string.Empty);
            _superTooltip.Hide();
        }

        private void chart_DiagGraph_Transform(object sender, TransformEventArgs e)
        {
            // An interactive zoom or scroll raises this event. The first one records the axis
            // range through SaveScales, and Reset Scale becomes available.
            SaveScales();
            _resetScaleMenuItem.Enabled = true;
        }

        private void _printMenuItem_Click(object sender, EventArgs e)
        {
            // Prints the whole chart area, scaled to fit the page.
            Rectangle rect = new Rectangle(0, 0, this.chart_DiagGraph.Width, this.chart_DiagGraph.Height);
            this.chart_DiagGraph.PrintChart(PrintScaleEnum.ScaleToFit, rect);
        }

        /// <summary>
        /// Lets the user set the axis scales.
        /// </summary>
        private void _scaleSetupMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog opens with the current axis bounds.
            ScaleSetup scaleSetup = new ScaleSetup();
            scaleSetup.XAxisLow = this.chart_DiagGraph.ChartArea.AxisX.Min;
            scaleSetup.XAxisHigh = this.chart_DiagGraph.ChartArea.AxisX.Max;
            scaleSetup.YAxisLow = this.chart_DiagGraph.ChartArea.AxisY.Min;
            scaleSetup.YAxisHigh = this.chart_DiagGraph.ChartArea.AxisY.Max;
            if (scaleSetup.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The range is saved before the new bounds are applied, so Reset Scale can return to
            // the range from before the first change.
            SaveScales();
            // Each bound is applied only when the dialog returns a value for it, so a field left
            // empty keeps the current bound.
            if (scaleSetup.XAxisLow.HasValue)
            {
                this.chart_DiagGraph.ChartArea.AxisX.Min = scaleSetup.XAxisLow.Value;
            }
            if (scaleSetup.XAxisHigh.HasValue)
            {
                this.chart_DiagGraph.ChartArea.AxisX.Max = scaleSetup.XAxisHigh.Value;
            }
            if (scaleSetup.YAxisLow.HasValue)
            {
                this.chart_DiagGraph.ChartArea.AxisY.Min = scaleSetup.YAxisLow.Value;
            }
            if (scaleSetup.YAxisHigh.HasValue)
            {
                this.chart_DiagGraph.ChartArea.AxisY.Max = scaleSetup.YAxisHigh.Value;
            }
            _resetScaleMenuItem.Enabled = true;
        }

        /// <summary>
        /// Shows or hides the legend.
        /// </summary>
        private void _LegendStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_LegendStripMenuItem.Checked)
            {
                _LegendStripMenuItem.Checked = false;
                this.chart_DiagGraph.Legend.Visible = false;
                // Hiding the legend also sets its size to -1 by -1.
                this.chart_DiagGraph.Legend.Size = new Size(-1, -1);
                return;
            }

            _LegendStripMenuItem.Checked = true;
            this.chart_DiagGraph.Legend.Visible = true;
            // With ten or more entries, the legend gets the full chart width and a third of its
            // height: a 430 by 386 chart gives a 430 by 128 legend. With fewer entries, the size
            // set last is kept.
            if (signatureResultEntries.Count >= 10)
            {
                this.chart_DiagGraph.Legend.Size = new Size(this.chart_DiagGraph.Size.Width, this.chart_DiagGraph.Size.Height / 3);
            }
        }

        /// <summary>
        /// Shows or hides the data points of the lines.
        /// </summary>
        private void _showPointsStripMenuItem_Click(object sender, EventArgs e)
        {
            // Off: spline curves without symbols. On: straight segments between points with symbol
            // size 5. Only measured and smoothed series in DisplayLines change; setpoint series
            // keep their style.
            if (_showPointsStripMenuItem.Checked)
            {
                _showPointsStripMenuItem.Checked = false;
                foreach (SignatureResultEntry entry in signatureResultEntries)
                {
                    foreach (ChartDataSeries cds in entry.DisplayLines)
                    {
                        cds.FitType = FitTypeEnum.Spline;
                        cds.SymbolStyle.Size = 0;
                        cds.SymbolStyle.OutlineWidth = 0;
                    }
                }
            }
            else
            {
                _showPointsStripMenuItem.Checked = true;
                foreach (SignatureResultEntry entry in signatureResultEntries)
                {
                    foreach (ChartDataSeries cds in entry.DisplayLines)
                    {
                        cds.FitType = FitTypeEnum.Line;
                        cds.SymbolStyle.Size = 5;
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides the setpoint lines of a step test.
        /// </summary>
        private void _SetPointStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setpoint series exist only for step tests; for other types the click is ignored.
            if (_signatureType != SignatureType.StepTest)
            {
                return;
            }

            // Turning the toggle off removes each setpoint series from the chart and empties the
            // entry's list, so lookups no longer find those series.
            if (_SetPointStripMenuItem.Checked)
            {
                _SetPointStripMenuItem.Checked = false;
                ChartData cd = this.chart_DiagGraph.ChartGroups[0].ChartData;
                foreach (SignatureResultEntry entry in signatureResultEntries)
                {
                    foreach (ChartDataSeries cds in entry.SetPointDisplayLines)
                    {
                        cd.SeriesList.Remove(cds);
                    }
                    entry.SetPointDisplayLines.Clear();
                }
            }
            else
            {
                // Turning it on appends one straight-line series per setpoint line, in the entry's
                // setpoint colour and without legend entries. They are recorded in
                // SetPointDisplayLines for click and tooltip lookups.
                _SetPointStripMenuItem.Checked = true;
                ChartGroup cg = this.chart_DiagGraph.ChartGroups[0];
                cg.ChartType = Chart2DTypeEnum.XYPlot;
                ChartData cd = cg.ChartData;
                foreach (SignatureResultEntry entry in signatureResultEntries)
                {
                    for (int i = 0; i < entry.SetPointLines.Count; i++)
                    {
                        ChartDataSeries cds = new ChartDataSeries();
                        cds.Label = entry.Label;
                        cd.SeriesList.Add(cds);
                        cds.FitType = FitTypeEnum.Line;
                        cds.PointData.CopyDataIn(entry.SetPointLines[i]);
                        cds.LineStyle.Color = entry.DefaultSetPointColor;
                        cds.LineStyle.Thickness = 2;
                        cds.LineStyle.Pattern = LinePatternEnum.Solid;
                        cds.LineStyle.LineJoin = LineJoin.Round;
                        cds.SymbolStyle.Shape = SymbolShapeEnum.None;
                        cds.SymbolStyle.Size = 0;
                        cds.SymbolStyle.OutlineWidth = 0;
                        cds.SymbolStyle.Color = entry.DefaultSetPointColor;
                        cds.LegendEntry = false;
                        entry.SetPointDisplayLines.Add(cds);
                    }
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// The explicit add and remove accessors store handlers in the private delegates, which the
        /// Execute methods below invoke.
        /// </summary>
        public event HideEventHandler HideEvent
        {
            add
            {
                _hideEvent += value;
            }
            remove
            {
                _hideEvent -= value;
            }
        }

        private void ExecuteHideEvent()
        {
            if (_hideEvent != null)
            {
                _hideEvent();
            }
        }

        public event ShowOnlyEventHandler ShowOnlyEvent
        {
            add
            {
                _showOnlyEvent += value;
            }
            remove
            {
                _showOnlyEvent -= value;
            }
        }

        private void ExecuteShowOnlyEvent(DiagCtrl diagCtrl)
        {
            if (_showOnlyEvent != null)
            {
                _showOnlyEvent(diagCtrl);
            }
        }

        public event ShowAllEventHandler ShowAllEvent
        {
            add
            {
                _showAllEvent += value;
            }
            remove
            {
                _showAllEvent -= value;
            }
        }

        private void ExecuteShowAllEvent()
        {
            if (_showAllEvent != null)
            {
                _showAllEvent();
            }
        }

        public event RemoveSignatureEventHandler RemoveSignatureEvent
        {
            add
            {
                _removeSignatureEvent += value;
            }
            remove
            {
                _removeSignatureEvent -= value;
            }
        }

        /// <summary>
        /// Only raises the event, passing the entry, which may be null. Removing its lines and data
        /// is up to the handler.
        /// </summary>
        private void RemoveCurrentClickedSignature(SignatureResultEntry signatureResultEntry)
        {
            if (_removeSignatureEvent != null)
            {
                _removeSignatureEvent(signatureResultEntry);
            }
        }

        public event EmptySignatureEventHandler EmptySignatureEvent
        {
            add
            {
                _emptySignatureEvent += value;
            }
            remove
            {
                _emptySignatureEvent -= value;
            }
        }

        private void ExecuteEmptySignatureEvent()
        {
            if (_emptySignatureEvent != null)
            {
                _emptySignatureEvent();
            }
        }

        /// <summary>
        /// These plain events are raised directly by the menu handlers after a null check.
        /// </summary>
        public event LoadSignatureEventHandler LoadSignatureEvent;

        public event LoadInternalDataEventHandler LoadInternalDataEvent;

        public event LoadExternalFileDataEventHandler LoadExternalFileDataEventHandler;

        public event ShowAllGraphEventHandler ShowAllGraphDelegate;

        public event ClearDataEventHandler clearDataEvent;

        #endregion Events

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Tags set here are the keys that UpdateCtrlTexts translates and DisableRightClickMenu
        /// matches. Show Only alone takes its Tag and Text from ViewDiagResultConst. The chart uses
        /// this menu strip as its context menu, and its remaining settings come from the PropBag
        /// resource.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagCtrl));
            this._shortCutMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._scaleSetupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._LegendStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._showPointsStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._SetPointStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._lineStyleStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._LineSolidOrDotStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._LineDotStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._LineSolidStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._separator1 = new System.Windows.Forms.ToolStripSeparator();
            this._reportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_loadSignatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_loadBaseline1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_loadBaseline2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_loadLastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_loadInternalDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_loadExternalFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._separator2 = new System.Windows.Forms.ToolStripSeparator();
            this._hideMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._ShowOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._resetScaleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._separator3 = new System.Windows.Forms.ToolStripSeparator();
            this._clearMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._exportToExcelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._clearDataMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._superTooltip = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.chart_DiagGraph = new C1.Win.C1Chart.C1Chart();
            this._shortCutMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_DiagGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // _shortCutMenuStrip
            // 
            this._shortCutMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._printMenuItem,
            this._scaleSetupMenuItem,
            this._LegendStripMenuItem,
            this._showPointsStripMenuItem,
            this._SetPointStripMenuItem,
            this._lineStyleStripMenuItem,
            this._separator1,
            this._reportMenuItem,
            this.m_loadSignatureToolStripMenuItem,
            this._separator2,
            this._hideMenuItem,
            this._ShowOnlyToolStripMenuItem,
            this._resetScaleMenuItem,
            this._separator3,
            this._clearMenuItem,
            this._exportToExcelMenuItem,
            this._clearDataMenuItem});
            this._shortCutMenuStrip.Name = "_shortCutMenuStrip";
            this._shortCutMenuStrip.Size = new System.Drawing.Size(199, 330);
            // 
            // _printMenuItem
            // 
            this._printMenuItem.Name = "_printMenuItem";
            this._printMenuItem.Size = new System.Drawing.Size(198, 22);
            this._printMenuItem.Tag = "Print";
            this._printMenuItem.Text = "Print";
            this._printMenuItem.Click += new System.EventHandler(this._printMenuItem_Click);
            // 
            // _scaleSetupMenuItem
            // 
            this._scaleSetupMenuItem.Name = "_scaleSetupMenuItem";
            this._scaleSetupMenuItem.Size = new System.Drawing.Size(198, 22);
            this._scaleSetupMenuItem.Tag = "Scale Setup";
            this._scaleSetupMenuItem.Text = "Scale Setup...";
            this._scaleSetupMenuItem.Click += new System.EventHandler(this._scaleSetupMenuItem_Click);
            // 
            // _LegendStripMenuItem
            // 
            this._LegendStripMenuItem.Name = "_LegendStripMenuItem";
            this._LegendStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this._LegendStripMenuItem.Tag = "Legend";
            this._LegendStripMenuItem.Text = "Legend";
            this._LegendStripMenuItem.Click += new System.EventHandler(this._LegendStripMenuItem_Click);
            // 
            // _showPointsStripMenuItem
            // 
            this._showPointsStripMenuItem.Name = "_showPointsStripMenuItem";
            this._showPointsStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this._showPointsStripMenuItem.Tag = "Show Points";
            this._showPointsStripMenuItem.Text = "Show Points";
            this._showPointsStripMenuItem.Click += new System.EventHandler(this._showPointsStripMenuItem_Click);
            // 
            // _SetPointStripMenuItem
            // 
            this._SetPointStripMenuItem.Name = "_SetPointStripMenuItem";
            this._SetPointStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this._SetPointStripMenuItem.Tag = "Show Setpoint";
            this._SetPointStripMenuItem.Text = "Show Setpoint";
            this._SetPointStripMenuItem.Click += new System.EventHandler(this._SetPointStripMenuItem_Click);
            // 
            // _lineStyleStripMenuItem
            // 
            this._lineStyleStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._LineSolidOrDotStripMenuItem,
            this._LineDotStripMenuItem,
            this._LineSolidStripMenuItem});
            this._lineStyleStripMenuItem.Name = "_lineStyleStripMenuItem";
            this._lineStyleStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this._lineStyleStripMenuItem.Tag = "Grid Line Style";
            this._lineStyleStripMenuItem.Text = "Grid Line Style";
            // 
            // _LineSolidOrDotStripMenuItem
            // 
            this._LineSolidOrDotStripMenuItem.Name = "_LineSolidOrDotStripMenuItem";
            this._LineSolidOrDotStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this._LineSolidOrDotStripMenuItem.Tag = "Solid";
            this._LineSolidOrDotStripMenuItem.Text = "Solid";
            this._LineSolidOrDotStripMenuItem.Click += new System.EventHandler(this._LineSolidStripMenu);
            // 
            // _LineDotStripMenuItem
            // 
            this._LineDotStripMenuItem.Name = "_LineDotStripMenuItem";
            this._LineDotStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this._LineDotStripMenuItem.Tag = "Dot";
            this._LineDotStripMenuItem.Text = "Dot";
            this._LineDotStripMenuItem.Click += new System.EventHandler(this._LineDotStripMenu);
            // 
            // _LineSolidStripMenuItem
            // 
            this._LineSolidStripMenuItem.Name = "_LineSolidStripMenuItem";
            this._LineSolidStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this._LineSolidStripMenuItem.Tag = "None";
            this._LineSolidStripMenuItem.Text = "None";
            this._LineSolidStripMenuItem.Click += new System.EventHandler(this._LineDottedStripMenu);
            // 
            // _separator1
            // 
            this._separator1.Name = "_separator1";
            this._separator1.Size = new System.Drawing.Size(195, 6);
            // 
            // _reportMenuItem
            // 
            this._reportMenuItem.Name = "_reportMenuItem";
            this._reportMenuItem.Size = new System.Drawing.Size(198, 22);
            this._reportMenuItem.Tag = "Report";
            this._reportMenuItem.Text = "Report";
            this._reportMenuItem.Click += new System.EventHandler(this._reportMenuItem_Click);
            // 
            // m_loadSignatureToolStripMenuItem
            // 
            this.m_loadSignatureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_loadBaseline1ToolStripMenuItem,
            this.m_loadBaseline2ToolStripMenuItem,
            this.m_loadLastToolStripMenuItem,
            this.m_loadInternalDataToolStripMenuItem,
            this.m_loadExternalFileToolStripMenuItem});
            this.m_loadSignatureToolStripMenuItem.Name = "m_loadSignatureToolStripMenuItem";
            this.m_loadSignatureToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.m_loadSignatureToolStripMenuItem.Tag = "Load";
            this.m_loadSignatureToolStripMenuItem.Text = "Load";
            // 
            // m_loadBaseline1ToolStripMenuItem
            // 
            this.m_loadBaseline1ToolStripMenuItem.Name = "m_loadBaseline1ToolStripMenuItem";
            this.m_loadBaseline1ToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.m_loadBaseline1ToolStripMenuItem.Tag = "Baseline 1";
            this.m_loadBaseline1ToolStripMenuItem.Text = "Baseline 1";
            this.m_loadBaseline1ToolStripMenuItem.Click += new System.EventHandler(this._LoadBaseline1ToolStripMenuItem_Click);
            // 
            // m_loadBaseline2ToolStripMenuItem
            // 
            this.m_loadBaseline2ToolStripMenuItem.Name = "m_loadBaseline2ToolStripMenuItem";
            this.m_loadBaseline2ToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.m_loadBaseline2ToolStripMenuItem.Tag = "Baseline 2";
            this.m_loadBaseline2ToolStripMenuItem.Text = "Baseline 2";
            this.m_loadBaseline2ToolStripMenuItem.Click += new System.EventHandler(this._LoadBaseline2ToolStripMenuItem_Click);
            // 
            // m_loadLastToolStripMenuItem
            // 
            this.m_loadLastToolStripMenuItem.Name = "m_loadLastToolStripMenuItem";
            this.m_loadLastToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.m_loadLastToolStripMenuItem.Tag = "Last";
            this.m_loadLastToolStripMenuItem.Text = "Last";
            this.m_loadLastToolStripMenuItem.Click += new System.EventHandler(this._LoadLastToolStripMenuItem_Click);
            // 
            // m_loadInternalDataToolStripMenuItem
            // 
            this.m_loadInternalDataToolStripMenuItem.Name = "m_loadInternalDataToolStripMenuItem";
            this.m_loadInternalDataToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.m_loadInternalDataToolStripMenuItem.Tag = "Internal Data";
            this.m_loadInternalDataToolStripMenuItem.Text = "Internal Data";
            this.m_loadInternalDataToolStripMenuItem.Click += new System.EventHandler(this._LoadInternalDataToolStripMenuItem_Click);
            // 
            // m_loadExternalFileToolStripMenuItem
            // 
            this.m_loadExternalFileToolStripMenuItem.Name = "m_loadExternalFileToolStripMenuItem";
            this.m_loadExternalFileToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.m_loadExternalFileToolStripMenuItem.Tag = "External File";
            this.m_loadExternalFileToolStripMenuItem.Text = "External File";
            this.m_loadExternalFileToolStripMenuItem.Click += new System.EventHandler(this._LoadExternalFileToolStripMenuItem_Click);
            // 
            // _separator2
            // 
            this._separator2.Name = "_separator2";
            this._separator2.Size = new System.Drawing.Size(195, 6);
            // 
            // _hideMenuItem
            // 
            this._hideMenuItem.Name = "_hideMenuItem";
            this._hideMenuItem.Size = new System.Drawing.Size(198, 22);
            this._hideMenuItem.Tag = "Hide";
            this._hideMenuItem.Text = "Hide";
            this._hideMenuItem.Click += new System.EventHandler(this._hideMenuItem_Click);
            // 
            // _ShowOnlyToolStripMenuItem
            // 
            this._ShowOnlyToolStripMenuItem.Name = "_ShowOnlyToolStripMenuItem";
            this._ShowOnlyToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this._ShowOnlyToolStripMenuItem.Tag = ViewDiagResultConst.ShowOnly;
            this._ShowOnlyToolStripMenuItem.Text = ViewDiagResultConst.showOnly;
            this._ShowOnlyToolStripMenuItem.Click += new System.EventHandler(this.HandleShowOnly);
            // 
            // _resetScaleMenuItem
            // 
            this._resetScaleMenuItem.Name = "_resetScaleMenuItem";
            this._resetScaleMenuItem.Size = new System.Drawing.Size(198, 22);
            this._resetScaleMenuItem.Tag = "Reset Scale";
            this._resetScaleMenuItem.Text = "Reset Scale";
            this._resetScaleMenuItem.Click += new System.EventHandler(this._resetScaleMenuItem_Click);
            // 
            // _separator3
            // 
            this._separator3.Name = "_separator3";
            this._separator3.Size = new System.Drawing.Size(195, 6);
            // 
            // _clearMenuItem
            // 
            this._clearMenuItem.Name = "_clearMenuItem";
            this._clearMenuItem.Size = new System.Drawing.Size(198, 22);
            this._clearMenuItem.Tag = "Clear";
            this._clearMenuItem.Text = "Clear";
            this._clearMenuItem.Click += new System.EventHandler(this._clearMenuItem_Click);
            // 
            // _exportToExcelMenuItem
            // 
            this._exportToExcelMenuItem.Name = "_exportToExcelMenuItem";
            this._exportToExcelMenuItem.Size = new System.Drawing.Size(198, 22);
            this._exportToExcelMenuItem.Tag = "Export To Excel";
            this._exportToExcelMenuItem.Text = "Export To Excel";
            this._exportToExcelMenuItem.Click += new System.EventHandler(this._exportToExcelMenuItem_Click);
            // 
            // _clearDataMenuItem
            // 
            this._clearDataMenuItem.Name = "_clearDataMenuItem";
            this._clearDataMenuItem.Size = new System.Drawing.Size(198, 22);
            this._clearDataMenuItem.Tag = "Clear Data";
            this._clearDataMenuItem.Text = "Clear Data";
            this._clearDataMenuItem.Click += new System.EventHandler(this._clearDataMenuItem_Click);
            // 
            // _superTooltip
            // 
            this._superTooltip.Font = new System.Drawing.Font("Tahoma", 8F);
            this._superTooltip.MaximumWidth = 300;
            // 
            // chart_DiagGraph
            // 
            this.chart_DiagGraph.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.chart_DiagGraph.BackColor = System.Drawing.Color.Transparent;
            this.chart_DiagGraph.ContextMenuStrip = this._shortCutMenuStrip;
            this.chart_DiagGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart_DiagGraph.ForeColor = System.Drawing.Color.Black;
            this.chart_DiagGraph.Interaction.Enabled = true;
            this.chart_DiagGraph.Location = new System.Drawing.Point(0, 0);
            this.chart_DiagGraph.Name = "chart_DiagGraph";
            this.chart_DiagGraph.PropBag = resources.GetString("chart_DiagGraph.PropBag");
            this.chart_DiagGraph.Size = new System.Drawing.Size(430, 386);
            this.chart_DiagGraph.TabIndex = 1;
            this.chart_DiagGraph.Transform += new C1.Win.C1Chart.TransformEventHandler(this.chart_DiagGraph_Transform);
            this.chart_DiagGraph.Click += new System.EventHandler(this.chart_DiagGraph_Click);
            this.chart_DiagGraph.MouseLeave += new System.EventHandler(this.chart_DiagGraph_MouseLeave);
            this.chart_DiagGraph.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_DiagGraph_MouseMove);
            // 
            // DiagCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chart_DiagGraph);
            this.Name = "DiagCtrl";
            this.Size = new System.Drawing.Size(430, 386);
            this._shortCutMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart_DiagGraph)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
