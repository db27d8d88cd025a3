/*
 * Shows a device configuration read from an import file beside the configuration cached for the
 * DTM. The user moves chosen file values onto the DTM side row by row, and the staged values are
 * written back through the XML data manager. Page_Load reads both data sets and expands the packed
 * Config Flags into separate bit variables. It builds both grids from the same tag dictionary, so
 * rows with the same index match, and fills two raw-value dictionaries keyed by variable name. The
 * arrow buttons stage or clear values and colour rows, the two apply buttons turn the staged rows
 * back into a Configuration, and the layout handlers rescale the controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataAnalysisModule;
using DorsaRel.Utils;
using DorsaRel.Xml;
using System.Globalization;
using Common.UDC;
namespace DorsaRel
{
    public partial class ImportConfigDialogForm : Form
    {
        /// <summary>
        /// Scales the form's controls on load and resize; fixedBtn runs after every scaling pass.
        /// </summary>
        private AutoSizeFormClass asc = new AutoSizeFormClass();
        /// <summary>
        /// Raw DTM values keyed by variable name, filled by LoadDataToFileGrid. CheckHighLight,
        /// btnUpdateConfig_Click and ImportDataToCurrent compare and read these values, not the
        /// translated text shown in the grids.
        /// </summary>
        private Dictionary<string, string> currentRawData = new Dictionary<string, string>();
        private DTMDeviceData currentData;

        /// <summary>
        /// Maps each displayed tag to its row in the DTM grid; InitCfgGrid replaces it on every
        /// load.
        /// </summary>
        private Dictionary<string, ListViewItem>
            dicCurrentConfig = new Dictionary<string, ListViewItem>();

        private Dictionary<string, ListViewGroup>
            dicCurrentConfigGroup = new Dictionary<string, ListViewGroup>();

        /// <summary>
        /// Same map for the file grid. Because both maps come from one tag dictionary in one order,
        /// a tag has the same row index in both grids.
        /// </summary>
        private Dictionary<string, ListViewItem>
            dicFileConfig = new Dictionary<string, ListViewItem>();

        private Dictionary<string, ListViewGroup>
            dicFileConfigGroup = new Dictionary<string, ListViewGroup>();

        private DTMDeviceData fileData;
        /// <summary>
        /// Raw file values keyed by variable name, read after the pressure conversion has changed
        /// fileData.
        /// </summary>
        private Dictionary<string, string> fileRawData = new Dictionary<string, string>();
        /// <summary>
        /// Copied from the data manager by CheckOnline; any whole number above zero is treated as
        /// online.
        /// </summary>
        private string g_deviceMode = "0";
        private readonly string g_FullFilePath = "";
        private readonly string g_ImportFile = "";
        private readonly XmlDataManageHART g_XmlDevDataController = new XmlDataManageHART();
        private readonly ListViewEventImpl m_currentListViewEventImpl = new ListViewEventImpl();
        /// <summary>
        /// Set once Page_Load has finished without an error, so that a later UpdateControlText call
        /// reloads the grids.
        /// </summary>
        private bool m_bHasLoad;
        private readonly ListViewEventImpl m_fileListViewEventImpl = new ListViewEventImpl();
        private readonly IDataManageEvent g_CtrlEvent;
        /// <summary>
        /// Only creates the controls and turns off list view sorting. Sorting would reorder rows
        /// and break the index pairing between the two grids. No data is loaded until the
        /// three-argument constructor calls Page_Load.
        /// </summary>
        public ImportConfigDialogForm()
        {
            InitializeComponent();
            UpdateControlText();
            m_fileListViewEventImpl.initListViewEventImpl(fileDataGrid,null);
            m_fileListViewEventImpl.OpenSortEvent(false);
            m_currentListViewEventImpl.initListViewEventImpl(currentDataGrid, null);
            m_currentListViewEventImpl.OpenSortEvent(false);
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the grids exist before Page_Load fills
        /// them. The readonly paths can only be set here.
        /// </summary>
        public ImportConfigDialogForm(string importFile, string currentFile, IDataManageEvent CtrlEvent)
            : this()
        {
            g_FullFilePath = currentFile;
            g_ImportFile = importFile;
            g_CtrlEvent = CtrlEvent;
            Page_Load();
        }

        /// <summary>
        /// On a later call this first reloads both grids, which rebuilds all rows and drops any
        /// values the user has staged. It then sets the translated captions.
        /// </summary>
        public void UpdateControlText()
        {
            if (m_bHasLoad)
            {
                Page_Load();
            }
            btnImport.Text = DataManageConfig.TranslateString("LABEL_CTRL_CHAR_BTN_APPLY");
            btnCancel.Text = DataManageConfig.TranslateString("CTL_STD_SIG_CONFIG_CANCEL");
            btnDownload.Text = DataManageConfig.TranslateString("LABEL_DATAMNG_APPLY_AND_DOWNLOAD");
            label4.Text = DataManageConfig.TranslateString("LABEL_DATAMNG_CONFIGURATION_IN_FILE");
            label1.Text = DataManageConfig.TranslateString("LABEL_DATAMNG_CONFIGURATION_IN_DTM");

            columnHeader1.Text = DataManageConfig.TranslateString("RPT_CD_PARAMETER_NAME");
            columnHeader2.Text = DataManageConfig.TranslateString("LABEL_DATAMNG_FILE_DATA");
            columnHeader3.Text = DataManageConfig.TranslateString("RPT_CD_PARAMETER_NAME");
            columnHeader4.Text = DataManageConfig.TranslateString("LABEL_MDM_DTM_UI_DATA");
            columnHeader5.Text = DataManageConfig.TranslateString("LABEL_IMPORT");
        }

        public void Page_Load()
        {
            try
            {
                // The file is parsed fresh, while the DTM side comes from the data manager's cache
                // for the current file path.
                fileData = g_XmlDevDataController.LoadAllFromDevData(g_ImportFile);
                currentData = g_XmlDevDataController.GetCache(g_FullFilePath, true);
                // Has to run before the grids are filled, so the bit variables split out of Config
                // Flags become rows of their own.
                FilterByteConfigFlags();
                InitCfgGrid(currentDataGrid, ref dicCurrentConfig,
                            ref dicCurrentConfigGroup);
                // The DTM grid is filled before ConvertDataToFileGrid runs, because that step only
                // changes fileData. The file grid is built afterwards, so it shows the converted
                // pressure values.
                LoadDataToFileGrid(currentData, currentDataGrid,
                                   dicCurrentConfig, ref currentRawData);
                ConvertDataToFileGrid(fileData, currentData);
                InitCfgGrid(fileDataGrid, ref dicFileConfig, ref dicFileConfigGroup);
                LoadDataToFileGrid(fileData, fileDataGrid,
                                   dicFileConfig, ref fileRawData);
                // On a fresh load no DTM row is yellow yet, so CheckHighLight returns false and
                // both buttons stay disabled until >> stages a differing value.
                btnDownload.Enabled = CheckHighLight() && CheckOnline();
                btnImport.Enabled = CheckHighLight();
                m_bHasLoad = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(DataManageConfig.TranslateString("LABEL_DATAMNG_MPORT_ERROR") + " " + ex.Message);
                // A load failure disposes the form; callers check IsDisposed before showing a
                // dialog they got from the constructor.
                CloseDialog();
            }
        }

        /// <summary>
        /// Builds one row per tag in the data manager's tag dictionary and skips a tag whose
        /// IsDisplay is set and converts to false. Each row has four subitems: the empty check
        /// column, the tag name (LoadDataToFileGrid later replaces it with a label), the value, and
        /// the imported value. The file grid shows only the first three.
        /// </summary>
        private void InitCfgGrid(ListView listView, ref Dictionary<string, ListViewItem> dicConfig,
                                 ref Dictionary<string, ListViewGroup> dicGroup)
        {
            // Fresh dictionaries are given back through ref, so rows from an earlier load are no
            // longer reachable by tag.
            dicConfig = new Dictionary<string, ListViewItem>();
            dicGroup = new Dictionary<string, ListViewGroup>();
            listView.Items.Clear();
            listView.BeginUpdate();
            ListViewGroup lg = new ListViewGroup();
            ListViewItem li = new ListViewItem();
            foreach (KeyValuePair<string, ControlData> KeyValue in g_XmlDevDataController.Config.ConfigTagSettingDic)
            {
                if (dicConfig.ContainsKey(KeyValue.Key))
                {
                    li = dicConfig[KeyValue.Key];
                }
                else
                {
                    if (KeyValue.Value.IsDisplay != null &&
                        !Convert.ToBoolean(KeyValue.Value.IsDisplay))
                        continue;
                    li = new ListViewItem();
                    li.SubItems.Add(KeyValue.Key);
                    li.SubItems.Add("");
                    li.SubItems.Add("");
                    li.Tag = KeyValue.Value;
                    dicConfig.Add(KeyValue.Key, li);
                }
                // A tag with an empty group name is added to the list without any group. A
                // non-empty name creates the group the first time it is seen, with its header
                // translated from that name.
                string key = KeyValue.Value.Group;
                if (!key.Equals(""))
                {
                    if (dicGroup.ContainsKey(key))
                    {
                        lg = dicGroup[key];
                    }
                    else
                    {
                        lg = new ListViewGroup();
                        lg.Header = DataManageConfig.TranslateString(key);
                        dicGroup.Add(key, lg);
                        listView.Groups.Add(lg);
                    }
                    lg.Items.Add(li);
                }
                listView.Items.Add(li);
            }
            listView.EndUpdate();
        }

        /// <summary>
        /// Writes the translated label and the display choice into rows whose tag is in dicConfig.
        /// Every variable's raw value is recorded, whether or not it has a row. Data with a null or
        /// empty variable list leaves the grid and rawData unchanged.
        /// </summary>
        private void LoadDataToFileGrid(DTMDeviceData deviceData, ListView listView,
                                        Dictionary<string, ListViewItem> dicConfig, ref Dictionary<string, string> rawData)
        {
            if (deviceData.Configuration.Varis != null && deviceData.Configuration.Varis.Count != 0)
            {
                // Makes this data set the source for the GetLabel and GetDisplayChoice lookups
                // below. When Page_Load ends, the file data is the last set passed here.
                g_XmlDevDataController.Config.SetDataSet(deviceData, false);
                foreach (Variable variable in deviceData.Configuration.Varis)
                {
                    string value = "";
                    if (dicConfig.ContainsKey(variable.Name))
                    {
                        value = DataManageConfig.TranslateString(g_XmlDevDataController.Config.GetLabel(variable.Name));
                        string displayValue = DataManageConfig.TranslateString(g_XmlDevDataController.Config.
                            GetDisplayChoice(variable.Name, variable.Value, true));
                        dicConfig[variable.Name].SubItems[1].Text = value;
                        dicConfig[variable.Name].SubItems[2].Text = displayValue;
                    }
                    // rawData is never cleared here, so a later load overwrites matching names and
                    // keeps entries the new data does not have.
                    if (rawData.ContainsKey(variable.Name))
                    {
                        rawData[variable.Name] = variable.Value;
                    }
                    else
                    {
                        rawData.Add(variable.Name, variable.Value);
                    }
                }
                // For the SVI3 family, EltaLix.RefreshDODisplay is also given the rows and the
                // data.
                if (DataManageConfig.DeviceFamily[g_XmlDevDataController.g_deviceType] == "SVI3")
                {
                    EltaLix.RefreshDODisplay(dicConfig, deviceData);
                }

                listView.Invalidate();
            }
        }

        /// <summary>
        ///     文件里是高版本，UI里是低版本转换
        ///     低转高：低版本2900/29，高版本200
        ///        有些配置旧版本里是29，高版本里应该是2900，应提供转换
        ///     高转低：2900/200，高版本29，低版本2900
        ///     2003(bar)  29000000、290、290000
        ///     2900(bar)  2900000000、2912.198,29000
        /// </summary>
        private void ConvertDataToFileGrid(DTMDeviceData fileData, DTMDeviceData currentData)
        {
            // Rewrites Pressure Low, Pressure High and Pressure Units in the file data so they use
            // the DTM's pressure unit. Any failure is caught and ignored, which leaves the file
            // data as loaded.
            if (fileData.Configuration.Varis != null && fileData.Configuration.Varis.Count != 0)
            {
                try
                {
                    string uiUnit = Utility.GetItemFromDevData(currentData.Configuration.Varis,
                                                               "Pressure Units");
                    // Throws if the DTM has no numeric Pressure Units. That makes the catch below
                    // skip the whole conversion.
                    int uiPresentUnit = Convert.ToInt32(uiUnit);
                    string fileVersion2 = fileData.FileVersion;
                    int filePresentUnit =
                        Convert.ToInt32(Utility.GetItemFromDevData(fileData.Configuration.Varis, "Pressure Units"));
                    string configPressLow = Utility.GetItemFromDevData(fileData.DtmDataSet.DeviceDatas,
                                                                       "Pressure Low");
                    string configPressHigh = Utility.GetItemFromDevData(fileData.DtmDataSet.DeviceDatas,
                                                                        "Pressure High");
                    // The multiplier for an old-format file (version "1.00.0", "1.0.0" or empty):
                    // 2900 for unit code 7, 29 for unit code 12, otherwise 200. It turns the
                    // stored decimal limits into whole raw values. Example: unit 12 with Pressure
                    // Low "1.5" gives (int)(1.5*29) = 43, so the fraction is dropped.
                    float presentK = 200;
                    if (fileVersion2.Equals("1.00.0")||fileVersion2.Equals("1.0.0") ||fileVersion2.Equals(""))
                    {
                        if (filePresentUnit == 7)
                        {
                            presentK = 2900;
                        }
                        else if (filePresentUnit == 12)
                        {
                            presentK = 29;
                        }
                        if (!configPressLow.Equals("") && !configPressHigh.Equals(""))
                        {
                            configPressLow =
                                Convert.ToString((int) (Utility.FloatCultureParse(configPressLow)*presentK));
                            configPressHigh =
                                Convert.ToString((int) (Utility.FloatCultureParse(configPressHigh)*presentK));
                        }
                    }
                    else
                    {

                        // Newer files already hold raw limits in the system variables, so no
                        // multiplier is needed.
                        configPressLow = Utility.GetItemFromDevData(fileData.DtmDataSet.SysVaris,
                                                                    "RAWDATA_PRESSURE_LOW");
                        configPressHigh = Utility.GetItemFromDevData(fileData.DtmDataSet.SysVaris,
                                                                     "RAWDATA_PRESSURE_HIGH");
                    }
                    #region 高版本向低版本转换
                    // Divides the raw values by the DTM unit's factor: 2900.6528 for code 7,
                    // 29.006527 for code 12, otherwise 200. Continuing the example with a DTM unit
                    // of 7: 43/2900.6528 ≈ 0.0148, formatted as "0.01".
                    presentK = 200;
                    if (uiPresentUnit == 7)
                    {
                        presentK = 2900.6528f;
                    }
                    else if (uiPresentUnit == 12)
                    {
                        presentK = 29.006527f;
                    }
                    
                    float convertConfigPressLow = Utility.FloatCultureParse(configPressLow) /
                                                  presentK;
                    float convertConfigPressHigh = Utility.FloatCultureParse(configPressHigh) /
                                                   presentK;
                    // The file variables are only rewritten when the units differ; if the units
                    // match, the computed values are dropped.
                    if (uiPresentUnit != filePresentUnit)
                    {
                        Utility.SetItemFromDevData(fileData.Configuration.Varis, "Pressure Low",
                                                   convertConfigPressLow.ToString("0.00", CultureInfo.InvariantCulture));
                        Utility.SetItemFromDevData(fileData.Configuration.Varis, "Pressure High",
                                                   convertConfigPressHigh.ToString("0.00", CultureInfo.InvariantCulture));
                        Utility.SetItemFromDevData(fileData.Configuration.Varis, "Pressure Units",uiUnit);
                     }
                    #endregion
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Reads the cache again so that g_deviceMode is current before it is checked. A mode that
        /// is not numeric counts as offline.
        /// </summary>
        private bool CheckOnline()
        {
            g_XmlDevDataController.GetCache(g_FullFilePath, true);
            g_deviceMode = g_XmlDevDataController.g_deviceMode;
            try
            {
                if (Convert.ToInt32(g_deviceMode) > 0)
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Asks for confirmation, writes the staged values to the DTM, notifies the callback and
        /// then closes. If ImportDataToCurrent returns false, nothing was written and the dialog
        /// stays open.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(DataManageConfig.TranslateString("LABEL_DATAMNG_ARE_YOU_SURE_YOU_WANT_TO_IMPORT_THE" +
                "_HIGHLIGHTED_NEW_VALUES_TO_THE_DTM"),DataManageConfig.TranslateString("LABEL_CTRL_FINDSTOPS_CONFIRM"),
                MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.Cancel)
            {
                return;
            }
            if (!ImportDataToCurrent())
                return;
            if (g_CtrlEvent != null)
            {
                // The Import notification comes before the audit-trail entry. Without a callback
                // the data has still been written, but an error message is shown.
                g_CtrlEvent.OnCallBackDtm(CallBackDtmType.Import, "");
                g_CtrlEvent.OnCallBackDtm(CallBackDtmType.AuditTrail, "LABEL_MDM_IMPORT_CONFIGURATION");
                MessageBox.Show(DataManageConfig.TranslateString("LABEL_DATAMNG_IMPORT_CONFIGURATION_DATA" +
                "_TO_DTM_SUCCESSFULLY_BUT_NOT_APPLY_TO_THE_DEVICE"));
            }
            else
            {
                MessageBox.Show(DataManageConfig.TranslateString("LABEL_DATAMNG_MPORT_ERROR"));
            }
            CloseDialog();
        }

        /// <summary>
        /// Rebuilds the whole DTM configuration from the DTM grid. An unchecked row with an empty
        /// imported column keeps its current raw value, falling back to the shown text. Every other
        /// row takes the file's raw value and is skipped if the file lacks it. Bit rows change a
        /// copy of the current Config Flags bytes rather than adding variables. The result is only
        /// passed to ImportConfig if at least one row used a file value.
        /// </summary>
        private bool ImportDataToCurrent()
        {
            Configuration configuration = new Configuration();
            configuration.Varis = new List<Variable>();
            string oldByte = Utility.GetItemFromDevData(currentData.Configuration.Varis, "Config Flags");
            Variable configVar = new Variable();
            configVar.Name = "Config Flags";
            configVar.Value = oldByte;
            byte[] newByte = Utility.HexStringToByteArray(oldByte);
            bool hasImport = false;
            if (currentDataGrid.Items != null)
            {
                foreach (ListViewItem item in currentDataGrid.Items)
                {
                    int index = item.Index;
                    bool needChange = false; //是不是经过转换的值
                    string tag = ((ControlData)item.Tag).Tag;
                    // The packed flag row is left out because its bits come from the per-bit rows;
                    // it is added once at the end from newByte.
                    if (!tag.Equals("Config Flags"))
                    {
                       
                        string upDataText = currentDataGrid.Items[index].SubItems[3].Text;
                        // A row that is checked or has imported text counts as an import, even if
                        // its value equals the DTM value.
                        if (upDataText.Equals("") && !item.Checked)
                        {
                            upDataText = currentRawData.ContainsKey(tag)
                                             ? currentRawData[tag]
                                             : currentDataGrid.Items[index].SubItems[2].Text;
                        }
                        else
                        {
                            if (!fileRawData.ContainsKey(tag))
                            {
                                continue;
                            }
                            else
                            {
                                upDataText = fileRawData[tag];
                                hasImport = true;
                                needChange = true;
                            }
                        }
                        // For a BIT_ tag the third underscore-separated part is a bit number
                        // counted across bytes. Example: part "13" gives byte 1, bit 5. A value of
                        // "1" sets the bit and anything else clears it. "BITARR_" does not contain
                        // "BIT_", so those tags fall to the next branch.
                        if (tag.IndexOf("BIT_") >= 0 && !upDataText.Trim().Equals(""))
                        {
                            string[] tags = tag.Split('_');
                            int byteIndex = int.Parse(tags[2])/8;
                            int byteOffset = int.Parse(tags[2])%8;
                            bool bitvalue = upDataText.Equals("1");

                            int changeValue = Utility.SetBitValue(int.Parse(newByte[byteIndex].ToString()), byteOffset,
                                                                  (bitvalue));
                            newByte[byteIndex] = (byte)changeValue;
                        }
                        else if (tag.IndexOf("BITARR_") >= 0 && !upDataText.Trim().Equals(""))
                        {
                            // The third part holds "start|length". Example: "10|3" gives byte 1,
                            // offset 2, length 3. The length is taken modulo 8.
                            string[] tags = tag.Split('_');
                            int byteIndex = int.Parse(tags[2].Split('|')[0])/8;
                            int byteOffset = int.Parse(tags[2].Split('|')[0])%8;
                            int bitOffLen = int.Parse(tags[2].Split('|')[1]) % 8;
                            int changeValue = Utility.SetBitArrValue(newByte[byteIndex],
                                                                  int.Parse(upDataText), byteOffset, bitOffLen);
                            newByte[byteIndex] = (byte)changeValue;
                        }
                        else
                        {
                            if (needChange)
                            {
                                configuration.Varis.Add(new Variable(tag, fileRawData[tag]));
                            }
                            else
                            {
                                configuration.Varis.Add(new Variable(tag,
                                    currentRawData.ContainsKey(tag) ? currentRawData[tag] : ""));
                            }
                                
                        }
                    }
                    
                }
              // Every bit row has been applied by now, including unchanged ones, which write their
              // current value back. So the hex string holds current bits plus imported ones.
              configVar.Value = Utility.ByteArrayToHexString(newByte);
              configuration.AddVariable(configVar);
            }
            if (hasImport)
            {
                g_XmlDevDataController.ImportConfig(g_ImportFile, g_FullFilePath, configuration);
            }
            else
            {
                MessageBox.Show(DataManageConfig.TranslateString("LABEL_DATAMNG_PLEASE_SELECT_A_PARAMETER_TO_IMPORT"));
            }
            return hasImport;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseDialog();
        }

        /// <summary>
        /// Refreshes currentData from the cache before reading the data manager's permission flag
        /// for this mode.
        /// </summary>
        private bool IsAllowImport()
        {
            currentData = g_XmlDevDataController.GetCache(g_FullFilePath, true);
            if (!g_XmlDevDataController.g_IsAllowImport)
            {
                MessageBox.Show(DataManageConfig.TranslateString("LABEL_DATAMNGR_IMPORT_DEVICE_DATA_IS_NOT_ALLOWED_FOR_CONFIG_SETUPMODE"));
                return false;
            }

            return true;
        }
        /// <summary>
        /// 直接写进设备
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Unlike Apply, there is no confirmation box, and the dialog stays open with both
            // buttons disabled after the download request.
            if (!IsAllowImport())
            {
                return;
            }
            if (!ImportDataToCurrent())
                return;
            if (g_CtrlEvent != null)
            {
                g_CtrlEvent.OnCallBackDtm(CallBackDtmType.ImportAndDownload, "");
                g_CtrlEvent.OnCallBackDtm(CallBackDtmType.AuditTrail, "LABEL_MDM_IMPORT_CONFIGURATION");
            }
            else
            {
                MessageBox.Show(DataManageConfig.TranslateString("LABEL_DATAMNG_DOWNLOAD_ERROR"));
            }
            btnImport.Enabled = false;
            btnDownload.Enabled = false;
        }

        /// <summary>
        /// Disposes the form instead of setting a DialogResult. Anything that runs after this call
        /// in the same handler works on a disposed form.
        /// </summary>
        private void CloseDialog()
        {
            Dispose();
        }

        /// <summary>
        /// Colours file rows yellow and red where the raw file and DTM values differ, but only when
        /// both grids have the same row count. The return value comes from the DTM grid alone. It
        /// is true only if a DTM row is yellow, which only btnUpdateConfig_Click makes it.
        /// </summary>
        private bool CheckHighLight()
        {
            if (currentDataGrid.Items.Count > 0 && fileDataGrid.Items.Count > 0 && fileDataGrid.Items.Count == currentDataGrid.Items.Count)
            {
                foreach (ListViewItem item in fileDataGrid.Items)
                {
                    int index = item.Index;
                    string tag = ((ControlData)item.Tag).Tag;
                    // Tags missing from either raw dictionary are never marked as different.
                    if (currentRawData.ContainsKey(tag) && fileRawData.ContainsKey(tag)
                        && !Utility.StringEqual(currentRawData[tag], fileRawData[tag]))
                    {
                        fileDataGrid.Items[index].BackColor = Color.Yellow;
                        fileDataGrid.Items[index].ForeColor = Color.Red;
                    }
                }
            }
            foreach (ListViewItem item in currentDataGrid.Items)
            {
                if (item.BackColor == Color.Yellow)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For each checked file row, checks the DTM row at the same index; the two grids share row
        /// order. The imported text is copied and the row highlighted only when the raw values
        /// differ. An equal row is still checked, so ImportDataToCurrent will take it from the
        /// file.
        /// </summary>
        private void btnUpdateConfig_Click(object sender, EventArgs e)
        {
            if (fileDataGrid.CheckedItems != null)
            {
                foreach (ListViewItem item in fileDataGrid.CheckedItems)
                {
                    int index = item.Index;
                    currentDataGrid.Items[index].Checked = true;
                    string tag = ((ControlData)item.Tag).Tag;
                    if (currentRawData.ContainsKey(tag) && fileRawData.ContainsKey(tag)
                        && !Utility.StringEqual(currentRawData[tag], fileRawData[tag]))
                    {
                        currentDataGrid.Items[index].SubItems[3].Text = item.SubItems[2].Text;
                        currentDataGrid.Items[index].BackColor = Color.Yellow;
                        currentDataGrid.Items[index].ForeColor = Color.Red;
                    }
                }
            }
            btnDownload.Enabled = CheckHighLight() && CheckOnline();
            btnImport.Enabled = CheckHighLight();
        }

        /// <summary>
        /// Setting the row back to SystemColors.Control means CheckHighLight no longer counts it,
        /// so the buttons can be disabled again below.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            if (currentDataGrid.CheckedItems != null)
            {
                foreach (ListViewItem item in currentDataGrid.CheckedItems)
                {
                    int index = item.Index;
                    // Clears the imported text, colour and the row's check state.
                    currentDataGrid.Items[index].Checked = false;
                    currentDataGrid.Items[index].SubItems[3].Text = "";
                    currentDataGrid.Items[index].BackColor = SystemColors.Control;
                    currentDataGrid.Items[index].ForeColor = SystemColors.ControlText;
                }
            }
            btnDownload.Enabled = CheckHighLight() && CheckOnline();
            btnImport.Enabled = CheckHighLight();
        }

        /// <summary>
        /// Copies each grid's scroll position to the other, so rows with the same index stay side
        /// by side.
        /// </summary>
        private void fileGrid_Scroll(object sender, ScrollEventArgs e)
        {
            currentDataGrid.ScrollPosition = fileDataGrid.ScrollPosition;
        }

        private void currentGrid_Scroll(object sender, ScrollEventArgs e)
        {
            fileDataGrid.ScrollPosition = currentDataGrid.ScrollPosition;
        }

        /// <summary>
        /// 把Config Flags分解成其他的
        /// </summary>
        private void FilterByteConfigFlags()
        {
            // A missing flag string is empty and is not expanded. A non-empty one is split by
            // Utility.ConfigFlagStringToList, and the results are appended to the existing
            // variables.
            string fileByte = Utility.GetItemFromDevData(fileData.Configuration.Varis, "Config Flags");
            string currentByte = Utility.GetItemFromDevData(currentData.Configuration.Varis, "Config Flags");
            if (!fileByte.Equals(""))
            {
                List<Variable> vars = Utility.ConfigFlagStringToList(fileByte);
                fileData.Configuration.Varis.AddRange(vars);
            }
            if (!currentByte.Equals(""))
            {
                List<Variable> vars = Utility.ConfigFlagStringToList(currentByte);
                currentData.Configuration.Varis.AddRange(vars);
            }
        }

        private void currentDataGrid_MouseLeave(object sender, EventArgs e)
        {
            
        }

        #region 控件初始化和大小

        /// <summary>
        /// Load and SizeChanged reuse the same scaler, while Resize and AutoResize build a new one
        /// first. In every case fixedBtn runs after the scaling.
        /// </summary>
        private void ImportConfigDialogForm_Load(object sender, EventArgs e)
        {
            asc.controlAutoSize(this);
            fixedBtn();
        }

        private void ImportConfigDialogForm_SizeChanged(object sender, EventArgs e)
        {
            asc.controlAutoSize(this);
            fixedBtn();
        }

        public void AutoResize()
        {
            asc = new AutoSizeFormClass();
            asc.controlAutoSize(this);
            fixedBtn();
        }

        private void ImportConfigDialogForm_Resize(object sender, EventArgs e)
        {
            asc = new AutoSizeFormClass();
            asc.controlAutoSize(this);
            fixedBtn();
        }

        /// <summary>
        /// Sets the buttons back to fixed widths after scaling has stretched them. The Cancel width
        /// here differs from the designer's.
        /// </summary>
        private void fixedBtn()
        {
            btnUndo.Width = 52;
            btnUpdateConfig.Width = 52;
            btnImport.Width = 92;
            btnDownload.Width = 128;
            btnCancel.Width = 80;
        }
        
        #endregion
    }
}
