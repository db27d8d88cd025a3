/*
 * A COM-visible WinForms control that collects imported signature data and shows it as graphs, one
 * child DiagCtrl per test type, arranged in a table. Data arrives through the IDiagCtrl import and
 * load methods, or through file dialogs opened when the child controls raise events. It is stored
 * in sigMap under an upper-cased path or key. RefreshGraphics flattens sigMap, picks which typed
 * controls load and show the data from diagnosticType and the distinct signature types, and places
 * them in a grid of at most two by two. Child events change sigMap or display flags, redraw, then
 * notify the host's IDiagCtrlEvent. Until Initialize replaces the ErrorTest default of
 * diagnosticType, no typed control loads data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using SytaNix.Signature;
using System.Xml;
using DataAnalysisInterface;
using DataAnalysisModule;
using Microsoft.Win32;

namespace SytaNix
{
    /// <summary>
    /// COM clients create the control by this ProgId or Guid. With ClassInterfaceType.None no class
    /// interface is generated, so clients reach it through the interfaces it implements, such as
    /// IDiagCtrl.
    /// </summary>
    [ProgId("SytaNix.ViewDiagResult")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D4C45044-958A-4BBC-9783-DD50217509EA")]
    [ComVisible(true)]
    public class ViewDiagResult : UserControl, IDiagCtrl
    {
        /// <summary>
        /// Set from the isProbe argument of Initialize. When true, ImportData keeps signatures of
        /// every type instead of only the current diagnosticType. It is also passed to each
        /// SignatureList dialog.
        /// </summary>
        private bool IsDataManager = false;
        /// <summary>
        /// Host callback sink set by RegisterEvent. Every forwarding handler checks it for null, so
        /// events raised before registration only update this control.
        /// </summary>
        private IDiagCtrlEvent m_DiagCtrlEvent;

        /// <summary>
        /// Flattened copy of every list in sigMap, rebuilt on each RefreshGraphics and handed to
        /// the typed controls. SetComment edits its first element, so it reflects the state as of
        /// the last refresh.
        /// </summary>
        private List<SignatureData> m_SignatureDatas = new List<SignatureData>();
        /// <summary>
        /// Loaded signatures grouped by source. The key is a file path or other key, upper-cased by
        /// AddData, ReplaceData and GetLoadSignatures(string), so the same path in different letter
        /// case maps to one entry.
        /// </summary>
        Dictionary<string, List<SignatureData>> sigMap = new Dictionary<string, List<SignatureData>>();
        /// <summary>
        /// The five typed controls that show-all and show-only act on; diagnosticsCrl is not in
        /// this list.
        /// </summary>
        private List<DiagCtrl> DiagCtrlList = new List<DiagCtrl>();
        /// <summary>
        /// Controls chosen for the table during the current RefreshGraphics; it is cleared at the
        /// start of each refresh.
        /// </summary>
        private List<DiagCtrl> DisplayDiagCtrlList = new List<DiagCtrl>();
        /// <summary>
        /// One graph control per test type; RefreshGraphics picks from these according to
        /// diagnosticType and the types present in the data.
        /// </summary>
        private DiagCtrl stepTestCtrl = new DiagCtrl(SignatureType.StepTest);
        private DiagCtrl rampTestCtrl = new DiagCtrl(SignatureType.RampTest);
        private DiagCtrl pfcTestCtrl = new DiagCtrl(SignatureType.PFCTest);
        private DiagCtrl standardCtrl = new DiagCtrl(SignatureType.StandardSignatureTest);
        private DiagCtrl extendCtrl = new DiagCtrl(SignatureType.ExtendSignatureTest);
        /// <summary>
        /// Fallback control, placed alone in the table when no typed control has anything to show.
        /// It also carries the default UI built by MakeDefaultUI in Initialize.
        /// </summary>
        private DiagCtrl diagnosticsCrl = new DiagCtrl(SignatureType.ViewDiagResDiagnostics);

        /// <summary>
        /// Chooses which typed controls are fed data in RefreshGraphics. ViewDiagResDiagnostics
        /// enables all five. ViewDiagResEntryLevelDiagnostics enables only step, ramp and PFC.
        /// ErrorTest, the starting value, enables none.
        /// </summary>
        private SignatureType diagnosticType = SignatureType.ErrorTest;
        /// <summary>
        /// Last distinct signature-type count above four. It lets RefreshGraphics raise the tip
        /// flag only when that count changes, not on every redraw.
        /// </summary>
        private int m_CurrenGraphCnt = 0;

        /// <summary>
        /// Static, so one value is shared by every instance; each constructor resets it to psi, and
        /// the last caller of Initialize, RefreshGraphicsByPressureUnit or
        /// DisplayDataManagementTest wins.
        /// </summary>
        public static EPressureUnitType DTMSettingPressureUnitType { get; set; }

        #region "UserControl Events"

        /// <summary>
        /// Wires each child control's events to the shared handlers here, so an action in any graph
        /// is handled the same way. The five typed controls get hide, show-only, show-all, remove
        /// and empty events. diagnosticsCrl gets only the load, internal-data, clear and
        /// external-file events.
        /// </summary>
        public ViewDiagResult()
        {
            InitializeComponent();

            // This resets the static unit for all instances whenever a new control is constructed.
            DTMSettingPressureUnitType = EPressureUnitType.psi;

            DiagCtrlList.Add(stepTestCtrl);
            DiagCtrlList.Add(rampTestCtrl);
            DiagCtrlList.Add(pfcTestCtrl);
            DiagCtrlList.Add(standardCtrl);
            DiagCtrlList.Add(extendCtrl);

            stepTestCtrl.HideEvent += new HideEventHandler(DiagnosticsCrl_HideEvent);
            stepTestCtrl.ShowOnlyEvent += new ShowOnlyEventHandler(DiagCtlr_ShowOnlyEvent);
            stepTestCtrl.ShowAllEvent += new ShowAllEventHandler(DiagCtlr_ShowAllEvent);
            rampTestCtrl.HideEvent += new HideEventHandler(DiagnosticsCrl_HideEvent);
            rampTestCtrl.ShowOnlyEvent += new ShowOnlyEventHandler(DiagCtlr_ShowOnlyEvent);
            rampTestCtrl.ShowAllEvent += new ShowAllEventHandler(DiagCtlr_ShowAllEvent);
            pfcTestCtrl.HideEvent += new HideEventHandler(DiagnosticsCrl_HideEvent);
            pfcTestCtrl.ShowOnlyEvent += new ShowOnlyEventHandler(DiagCtlr_ShowOnlyEvent);
            pfcTestCtrl.ShowAllEvent += new ShowAllEventHandler(DiagCtlr_ShowAllEvent);
            standardCtrl.HideEvent += new HideEventHandler(DiagnosticsCrl_HideEvent);
            standardCtrl.ShowOnlyEvent += new ShowOnlyEventHandler(DiagCtlr_ShowOnlyEvent);
            standardCtrl.ShowAllEvent += new ShowAllEventHandler(DiagCtlr_ShowAllEvent);
            extendCtrl.HideEvent += new HideEventHandler(DiagnosticsCrl_HideEvent);
            extendCtrl.ShowOnlyEvent += new ShowOnlyEventHandler(DiagCtlr_ShowOnlyEvent);
            extendCtrl.ShowAllEvent += new ShowAllEventHandler(DiagCtlr_ShowAllEvent);

            stepTestCtrl.RemoveSignatureEvent += new RemoveSignatureEventHandler(DiagCtlr_RemoveSignatureEvent);
            rampTestCtrl.RemoveSignatureEvent += new RemoveSignatureEventHandler(DiagCtlr_RemoveSignatureEvent);
            pfcTestCtrl.RemoveSignatureEvent += new RemoveSignatureEventHandler(DiagCtlr_RemoveSignatureEvent);
            standardCtrl.RemoveSignatureEvent += new RemoveSignatureEventHandler(DiagCtlr_RemoveSignatureEvent);
            extendCtrl.RemoveSignatureEvent += new RemoveSignatureEventHandler(DiagCtlr_RemoveSignatureEvent);

            stepTestCtrl.EmptySignatureEvent += new EmptySignatureEventHandler(DiagCtlr_EmptySignatureEvent);
            rampTestCtrl.EmptySignatureEvent += new EmptySignatureEventHandler(DiagCtlr_EmptySignatureEvent);
            pfcTestCtrl.EmptySignatureEvent += new EmptySignatureEventHandler(DiagCtlr_EmptySignatureEvent);
            standardCtrl.EmptySignatureEvent += new EmptySignatureEventHandler(DiagCtlr_EmptySignatureEvent);
            extendCtrl.EmptySignatureEvent += new EmptySignatureEventHandler(DiagCtlr_EmptySignatureEvent);

            stepTestCtrl.LoadSignatureEvent += new LoadSignatureEventHandler(DiagCtlr_LoadSignatureEvent);
            rampTestCtrl.LoadSignatureEvent += new LoadSignatureEventHandler(DiagCtlr_LoadSignatureEvent);
            pfcTestCtrl.LoadSignatureEvent += new LoadSignatureEventHandler(DiagCtlr_LoadSignatureEvent);
            standardCtrl.LoadSignatureEvent += new LoadSignatureEventHandler(DiagCtlr_LoadSignatureEvent);
            extendCtrl.LoadSignatureEvent += new LoadSignatureEventHandler(DiagCtlr_LoadSignatureEvent);
            diagnosticsCrl.LoadSignatureEvent += new LoadSignatureEventHandler(DiagCtlr_LoadSignatureEvent);

            stepTestCtrl.LoadInternalDataEvent += new LoadInternalDataEventHandler(DiagCtlr_LoadInternalDataEvent);
            rampTestCtrl.LoadInternalDataEvent += new LoadInternalDataEventHandler(DiagCtlr_LoadInternalDataEvent);
            pfcTestCtrl.LoadInternalDataEvent += new LoadInternalDataEventHandler(DiagCtlr_LoadInternalDataEvent);
            standardCtrl.LoadInternalDataEvent += new LoadInternalDataEventHandler(DiagCtlr_LoadInternalDataEvent);
            extendCtrl.LoadInternalDataEvent += new LoadInternalDataEventHandler(DiagCtlr_LoadInternalDataEvent);
            diagnosticsCrl.LoadInternalDataEvent += new LoadInternalDataEventHandler(DiagCtlr_LoadInternalDataEvent);

            stepTestCtrl.clearDataEvent += new ClearDataEventHandler(DiagCtlr_clearDataEvent);
            rampTestCtrl.clearDataEvent += new ClearDataEventHandler(DiagCtlr_clearDataEvent);
            pfcTestCtrl.clearDataEvent += new ClearDataEventHandler(DiagCtlr_clearDataEvent);
            standardCtrl.clearDataEvent += new ClearDataEventHandler(DiagCtlr_clearDataEvent);
            extendCtrl.clearDataEvent += new ClearDataEventHandler(DiagCtlr_clearDataEvent);
            diagnosticsCrl.clearDataEvent += new ClearDataEventHandler(DiagCtlr_clearDataEvent);

            stepTestCtrl.LoadExternalFileDataEventHandler += new LoadExternalFileDataEventHandler(DiagCtlr_LoadExternalFileDataEventHandler);
            pfcTestCtrl.LoadExternalFileDataEventHandler += new LoadExternalFileDataEventHandler(DiagCtlr_LoadExternalFileDataEventHandler);
            rampTestCtrl.LoadExternalFileDataEventHandler += new LoadExternalFileDataEventHandler(DiagCtlr_LoadExternalFileDataEventHandler);
            standardCtrl.LoadExternalFileDataEventHandler += new LoadExternalFileDataEventHandler(DiagCtlr_LoadExternalFileDataEventHandler);
            extendCtrl.LoadExternalFileDataEventHandler += new LoadExternalFileDataEventHandler(DiagCtlr_LoadExternalFileDataEventHandler);
            diagnosticsCrl.LoadExternalFileDataEventHandler += new LoadExternalFileDataEventHandler(DiagCtlr_LoadExternalFileDataEventHandler);

            // sigMap is still empty here, so this first refresh places only diagnosticsCrl in the
            // table.
            RefreshGraphics();
        }

        #endregion

        #region IDiagCtrl Interface Implementation

        /// <summary>
        /// The unit is static, so other instances pick up the new unit the next time they refresh;
        /// only this one redraws now.
        /// </summary>
        void IDiagCtrl.RefreshGraphicsByPressureUnit(EPressureUnitType pressureUnitType)
        {
            DTMSettingPressureUnitType = pressureUnitType;
            RefreshGraphics();
        }

        /// <summary>
        /// Writes a static field on the calculator, so the value applies everywhere that calculator
        /// is used, not just to this control.
        /// </summary>
        void IDiagCtrl.SetThresholdForExtSig(string threshold)
        {
            DataAnalysisConfig config = new DataAnalysisConfig();
            // The configured threshold is used only when the passed string does not parse.
            // An unparsable argument keeps the config value.
            int thresholdValue = (int)ToolUtility.FloatCultureParse(config.getThreshold());
            int parsedValue;
            if (int.TryParse(threshold, out parsedValue))
            {
                thresholdValue = parsedValue;
            }
            // Example: "80" parses and sets 80. "abc" fails to parse and keeps the configured
            // value cast to int, which truncates, so a configured 12.7 becomes 12.
            ExtendedSignatureTestResultCalculator.THRESHOLDPERCENTAGE = thresholdValue;
        }

        /// <summary>
        /// Forwards the menu item state to the child controls called below so they stay in step
        /// with the host's menu.
        /// </summary>
        void IDiagCtrl.SetMenuItemState(string tag, string text, bool status)
        {
            standardCtrl.SetMenuItemState(tag, text, status);
            extendCtrl.SetMenuItemState(tag, text, status);

            stepTestCtrl.SetMenuItemState(tag, text, status);
            rampTestCtrl.SetMenuItemState(tag, text, status);
            diagnosticsCrl.SetMenuItemState(tag, text, status);
        }

        /// <summary>
        /// Order matters: culture first, then the fields RefreshGraphics reads, then child
        /// initialization, then the default UI of diagnosticsCrl, then its show-all subscription,
        /// and finally a redraw using the new diagnosticType.
        /// </summary>
        void IDiagCtrl.Initialize(SignatureType diagnosticType, EPressureUnitType pressureUnitType, bool isProbe)
        {
            CommonHelper.SetCurrentThreadCultureInfo();

            this.diagnosticType = diagnosticType;
            DTMSettingPressureUnitType = pressureUnitType;
            IsDataManager = isProbe;

            standardCtrl.Initialize(isProbe);
            extendCtrl.Initialize(isProbe);
            stepTestCtrl.Initialize(isProbe);
            rampTestCtrl.Initialize(isProbe);
            pfcTestCtrl.Initialize(isProbe);
            diagnosticsCrl.Initialize(isProbe);

            // Builds the fallback control's empty-state UI for the chosen type before the first
            // refresh that may display it.
            diagnosticsCrl.MakeDefaultUI(this.diagnosticType);
            // Lets the fallback control trigger the same show-all handler as the typed controls,
            // which sets DisplaySignature on all five and redraws.
            diagnosticsCrl.ShowAllGraphDelegate += new ShowAllGraphEventHandler(DiagCtlr_ShowAllEvent);

            RefreshGraphics();
        }

        /// <summary>
        /// Only the fallback control receives this setting; the typed controls keep their own
        /// state.
        /// </summary>
        void IDiagCtrl.SetEnableLoadDataFromMenu(bool value)
        {
            this.diagnosticsCrl.SetEnableLoadDataFromMenu(value);
        }


        /// <summary>
        /// Update the text from a compressed text map
        /// </summary>
        void IDiagCtrl.UpdateCtrlTexts(string textMap)
        {
            ViewDiagResult.m_TextMap = ToolUtility.DecompressionString(textMap);
            UpdateCtrlTexts();
        }

        /// <summary>
        /// Returns the type set by Initialize or by DisplayDataManagementTest, whichever ran last.
        /// </summary>
        SignatureType IDiagCtrl.GetSignatureType()
        {
            return diagnosticType;
        }
        /// <summary>
        /// Same flow as ImportBaselineData, but the importer is not given a device type name. An
        /// empty or null result returns early and skips the redraw. An importer of null skips
        /// storing but still redraws.
        /// </summary>
        void IDiagCtrl.ImportBaselineData2(string key, string manufacturerID, string deviceTypeID, string fileContent, string fileExtensionNoDot)
        {
            CommonHelper.SetCurrentThreadCultureInfo();

            // The importer is chosen by manufacturer and device type; CreateImporter may return
            // null, which is handled below.
            ImporterManager importerManager = new ImporterManager(manufacturerID, deviceTypeID);

            ISignatureImporterCtrl importer = importerManager.CreateImporter();
            if (null != importer)
            {
                List<SignatureData> datas = importer.ImportSignatureFrom(CConverter.B(), fileContent);
                if (null == datas || datas.Count == 0)
                {
                    return;
                }

                // Every imported signature is stamped with the caller's manufacturer and device
                // type. A serial number is filled only when the importer left it null, so imported
                // serial numbers are kept.
                foreach (SignatureData data in datas)
                {
                    data.ManufacturerID = manufacturerID;
                    data.DeviceTypeID = deviceTypeID;
                    if (null == data.SerialNumber)
                    {
                        data.SerialNumber = CConverter.b();
                    }
                }

                // AddData merges with anything already stored under this key rather than replacing
                // it.
                AddData(key, datas);
            }
            RefreshGraphics();
        }
        /// <summary>
        /// Imports signatures from file content already in memory, passing the device type name to
        /// the importer. Results are merged into sigMap under key via AddData and then drawn.
        /// </summary>
        void IDiagCtrl.ImportBaselineData(string key, string manufacturerID, string deviceTypeID, string deviceTypeName, string fileContent, string fileExtensionNoDot)
        {
            CommonHelper.SetCurrentThreadCultureInfo();

            ImporterManager importerManager = new ImporterManager(manufacturerID, deviceTypeID);

            ISignatureImporterCtrl importer = importerManager.CreateImporter();
            if (null != importer)
            {
                List<SignatureData> datas = importer.ImportSignatureFrom(CConverter.B(), fileContent, deviceTypeName);
                if (null == datas || datas.Count == 0)
                {
                    return;
                }

                foreach (SignatureData data in datas)
                {
                    data.ManufacturerID = manufacturerID;
                    data.DeviceTypeID = deviceTypeID;
                    if (null == data.SerialNumber)
                    {
                        data.SerialNumber = CConverter.b();
                    }
                }

                AddData(key, datas);
            }

            RefreshGraphics();
        }
        /// <summary>
        /// Imports from a file path. Outside data-manager mode, it drops every signature whose Type
        /// string differs from the current diagnosticType.
        /// </summary>
        void IDiagCtrl.ImportData(string key, string manufacturerID, string deviceTypeID, string path)
        {
            CommonHelper.SetCurrentThreadCultureInfo();

            ImporterManager importerManager = new ImporterManager(manufacturerID, deviceTypeID);

            ISignatureImporterCtrl importer = importerManager.CreateImporter();
            if (null != importer)
            {
                List<SignatureData> datas = importer.ImportSignatureFrom(CConverter.B(), path);
                if (null == datas || datas.Count == 0)
                {
                    return;
                }

                // Example: with diagnosticType StepTest and IsDataManager false, a file holding
                // step and ramp signatures keeps only the step ones. If all are removed, an empty
                // list is still stored under key.
                if (!IsDataManager)
                {
                    string type = ConversionUtil.ConvertToTestTypeString(diagnosticType);
                    datas.RemoveAll(d =>
                    {
                        return d.Type != type;
                    });
                }

                foreach (SignatureData data in datas)
                {
                    data.ManufacturerID = manufacturerID;
                    data.DeviceTypeID = deviceTypeID;
                    if (null == data.SerialNumber)
                    {
                        data.SerialNumber = CConverter.b();
                    }
                }

                AddData(key, datas);
            }
            RefreshGraphics();
        }

        /// <summary>
        /// Returns the raw Data string of every loaded signature, in sigMap enumeration order. With
        /// nothing loaded, it returns an empty array.
        /// </summary>
        string[] IDiagCtrl.GetLoadData()
        {
            List<SignatureData> loadSignatures = new List<SignatureData>();
            loadSignatures = GetLoadSignatures();
            string[] signatures = new string[loadSignatures.Count];
            for (int i = 0; i < loadSignatures.Count; i++)
            {
                signatures[i] = loadSignatures[i].Data;
            }
            return signatures;
        }

        /// <summary>
        /// Empties all loaded data and redraws without notifying the host. The child-triggered
        /// DiagCtlr_clearDataEvent does notify it.
        /// </summary>
        void IDiagCtrl.ClearData()
        {
            CommonHelper.SetCurrentThreadCultureInfo();

            sigMap.Clear();
            RefreshGraphics();
        }
        /// <summary>
        /// Only the most recent sink is kept; a later call replaces the earlier one.
        /// </summary>
        void IDiagCtrl.RegisterEvent(IDiagCtrlEvent diagCtrlEvent)
        {
            CommonHelper.SetCurrentThreadCultureInfo();

            m_DiagCtrlEvent = diagCtrlEvent;
        }
        /// <summary>
        /// 设置SignatureData的Comment属性
        /// </summary>
        void IDiagCtrl.SetComment(string value)
        {
            // Changes only the first signature of the list built by the last refresh, then redraws
            // so the change appears. With nothing loaded, the call does nothing.
            CommonHelper.SetCurrentThreadCultureInfo();

            try
            {
                if (m_SignatureDatas != null && m_SignatureDatas.Count > 0)
                {
                    m_SignatureDatas[0].Comment = value;
                    RefreshGraphics();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(CConverter.Hk());
            }
        }
        /// <summary>
        /// 参考波形导入的方法。从文件path中导入参考波形，以path为键存储并展示,用户选择要导入的波形。
        /// </summary>
        void IDiagCtrl.SetDataManagerFile(string path)
        {
            // Parses the file twice over: first a TestGuid-to-Comment map from one node set, then
            // the signatures. Each signature's Guid picks up its comment's Notes. Any failure,
            // including a repeated TestGuid that Dictionary.Add rejects, ends in the error message
            // box and changes nothing.
            CommonHelper.SetCurrentThreadCultureInfo();

            try
            {
                List<SignatureData> datas = new List<SignatureData>();
                Dictionary<string, Comment> comments = new Dictionary<string, Comment>();
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, external resources referenced by the file are not fetched
                // while loading.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(path);
                XmlNodeList nodes = xmlDocument.SelectNodes(CConverter.HL());

                foreach (XmlNode node in xmlDocument.SelectNodes(CConverter.Hl()))
                {
                    Comment comment = SignatureInformationExtractUtil.CommentFromXML(node);
                    if (comment.TestGuid != null && !comment.TestGuid.Equals(CConverter.a()))
                    {
                        comments.Add(comment.TestGuid, comment);
                    }
                }

                foreach (XmlNode node in nodes)
                {
                    SignatureData data = SignatureInformationExtractUtil.SignatureFromXML(node);

                    // The device type node is looked up on the whole document, so the same value
                    // is applied to every signature in the file.
                    XmlNode nodeDeviceTypeID = xmlDocument.SelectSingleNode(CConverter.HM());
                    if (nodeDeviceTypeID != null)
                    {
                        data.DeviceTypeID = nodeDeviceTypeID.InnerText;
                    }
                    if (comments.ContainsKey(data.Guid))
                    {
                        data.Comment = comments[data.Guid].Notes;
                    }
                    datas.Add(data);
                }
                // The dialog gets both the newly parsed signatures and whatever is already stored
                // under this path, so it can show both sets.
                List<SignatureData> list = GetLoadSignatures(path);
                SignatureList signatures = new SignatureList(datas, list, IsDataManager, diagnosticType);

                if (signatures.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // On OK the path's entry is replaced, not merged, so a second import of the same
                // file does not duplicate its signatures. Cancel leaves sigMap unchanged.
                ReplaceData(path, datas);
                // Passing true allows the many-types tip to appear after this user-driven import.
                RefreshGraphics(true);
            }
            catch (Exception)
            {
                MessageBox.Show(CConverter.Hm());
            }
        }
        /// <summary>
        ///  导入参考波形文件，将其中保存的参考波形导入到参考波形显示框中供用户查看。
        /// </summary>
        void IDiagCtrl.SetDataManagerFile(string path, string fileName)
        {
            // Same flow as the single-argument overload, except that fileName is passed to
            // SignatureFromXML for each signature.
            CommonHelper.SetCurrentThreadCultureInfo();

            try
            {
                List<SignatureData> datas = new List<SignatureData>();
                Dictionary<string, Comment> comments = new Dictionary<string, Comment>();
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                // External resources referenced by the file are not resolved, because XmlResolver
                // is null.
                xmlDocument.Load(path);
                XmlNodeList nodes = xmlDocument.SelectNodes(CConverter.HL());
                foreach (XmlNode node in xmlDocument.SelectNodes(CConverter.Hl()))
                {
                    Comment comment = SignatureInformationExtractUtil.CommentFromXML(node);
                    if (comment.TestGuid != null && !comment.TestGuid.Equals(CConverter.a()))
                    {
                        comments.Add(comment.TestGuid, comment);
                    }
                }

                foreach (XmlNode node in nodes)
                {
                    SignatureData data = SignatureInformationExtractUtil.SignatureFromXML(node, fileName);

                    XmlNode nodeDeviceTypeID = xmlDocument.SelectSingleNode(CConverter.HM());
                    if (nodeDeviceTypeID != null)
                    {
                        data.DeviceTypeID = nodeDeviceTypeID.InnerText;
                    }
                    if (comments.ContainsKey(data.Guid))
                    {
                        data.Comment = comments[data.Guid].Notes;
                    }
                    datas.Add(data);
                }

                List<SignatureData> list = GetLoadSignatures(path);
                SignatureList signatures = new SignatureList(datas, list, IsDataManager, diagnosticType);
                if (signatures.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // The stored key is the full path, not fileName, so reloading the same path
                // replaces its earlier entry.
                ReplaceData(path, datas);
                RefreshGraphics(true);
            }
            catch (Exception)
            {
                MessageBox.Show(CConverter.Hm());
            }
        }
        #endregion

        #region COM Class Specific Functions

        /// <summary>
        /// Called by COM registration with the class's registry key path. It rewrites part of the
        /// key, opens it under HKEY_CLASSES_ROOT, adds a subkey, and writes the assembly's CodeBase
        /// location into another subkey.
        /// </summary>
        [ComRegisterFunction()]
        public static void RegisterClass(string key)
        {
            StringBuilder finalKeyName = new StringBuilder(key);
            finalKeyName.Replace(CConverter.HN(), CConverter.a());

            RegistryKey k = Registry.ClassesRoot.OpenSubKey(finalKeyName.ToString(), true);
            k.CreateSubKey(CConverter.Hn()).Close();

            RegistryKey ctrl = k.OpenSubKey(CConverter.HO(), true);
            ctrl.SetValue(CConverter.Ho(), Assembly.GetExecutingAssembly().CodeBase); // This line puts the exact location of the assembly in the registry

            ctrl.Close(); //Clean up after oursleves.
            k.Close();
        }

        /// <summary>
        /// Called when the class is unregistered. Passing false to DeleteSubKey means a missing
        /// subkey causes no exception.
        /// </summary>
        [ComUnregisterFunction()]
        public static void UnregisterClass(string key)
        {
            StringBuilder finalKeyName = new StringBuilder(key);
            finalKeyName.Replace(CConverter.HN(), CConverter.a());
            RegistryKey k = Registry.ClassesRoot.OpenSubKey(finalKeyName.ToString(), true);

            k.DeleteSubKey(CConverter.Hn(), false);

            k.OpenSubKey(CConverter.HO(), true);

            k.DeleteSubKey(CConverter.Ho(), false);

            k.Close();

        }
        #endregion

        #region Helper Functions

        // Static so that it persists between instances of this control.
        public static Dictionary<String, String> m_TextMap = new Dictionary<String, String>();

        /// <summary>
        /// Update the text in the User Graphics Control
        /// </summary>
        public void UpdateCtrlTexts(Dictionary<String, String> textMap)
        {
            ViewDiagResult.m_TextMap = textMap;
            UpdateCtrlTexts();
        }

        /// <summary>
        /// Sets the thread culture, then has each child control refresh its texts from the shared
        /// static text map.
        /// </summary>
        private void UpdateCtrlTexts()
        {
            CommonHelper.SetCurrentThreadCultureInfo();

            diagnosticsCrl.UpdateCtrlTexts();
            stepTestCtrl.UpdateCtrlTexts();
            rampTestCtrl.UpdateCtrlTexts();
            standardCtrl.UpdateCtrlTexts();
            extendCtrl.UpdateCtrlTexts();
            pfcTestCtrl.UpdateCtrlTexts();
        }

        private bool ModifyCommentPart(SignatureData sigData, string content)
        {
            string[] keyValues = content.Split('(');
            if (keyValues.Count() % 2 != 0)
            {
                return false;
            }
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(sigData.Data);
            XmlNode xmlRootNode = xmlDoc.SelectSingleNode(CConverter.V());
            xmlRootNode.RemoveChild(xmlRootNode.SelectSingleNode(CConverter.Gd()));
            XmlElement cmtNode = xmlDoc.CreateElement(CConverter.Gd());
            xmlRootNode.AppendChild(cmtNode);

            for (int i = 0; i < keyValues.Count(); i += 2)
            {
                cmtNode.SetAttribute(keyValues[i], keyValues[i + 1]);
            }

            sigData.Data = xmlDoc.InnerXml;
            return true;
        }

        /// <summary>
        /// Provides the ability to filter Menu Items for each Graphics Control.  All Menu Items
        /// with one of these "Tag" names will be disabled for users on design.
        /// </summary>
        public void DisableRightClickMenu(List<String> itemsTag)
        {
            diagnosticsCrl.DisableRightClickMenu(itemsTag);
            stepTestCtrl.DisableRightClickMenu(itemsTag);
            rampTestCtrl.DisableRightClickMenu(itemsTag);
            standardCtrl.DisableRightClickMenu(itemsTag);
            extendCtrl.DisableRightClickMenu(itemsTag);
            pfcTestCtrl.DisableRightClickMenu(itemsTag);
        }

        /// <summary>
        /// Hiding one graph only needs a redraw; what stays visible is decided again from the
        /// current data.
        /// </summary>
        void DiagnosticsCrl_HideEvent()
        {
            RefreshGraphics();
        }

        /// <summary>
        /// Sets DisplaySignature on the five typed controls, then redraws.
        /// </summary>
        private void DiagCtlr_ShowAllEvent()
        {
            foreach (DiagCtrl ctrl in DiagCtrlList)
            {
                ctrl.DisplaySignature = true;
            }

            RefreshGraphics();
        }

        /// <summary>
        /// Only the control that raised the event keeps DisplaySignature true; the other four are
        /// set false. The comparison is by reference, so filterCtrl must be one of the instances in
        /// DiagCtrlList.
        /// </summary>
        private void DiagCtlr_ShowOnlyEvent(DiagCtrl filterCtrl)
        {
            foreach (DiagCtrl ctrl in DiagCtrlList)
            {
                if (ctrl == filterCtrl)
                {
                    ctrl.DisplaySignature = true;
                }
                else
                {
                    ctrl.DisplaySignature = false;
                }
            }

            RefreshGraphics();
        }

        /// <summary>
        /// Rebuilds the whole table on each call. It flattens sigMap, collects the distinct
        /// signature types, and keeps at most four. Each typed control that diagnosticType enables
        /// loads the full list and is shown if it has signatures and its type survived the limit.
        /// The shown controls are then laid out. forceShowTip only permits the tip; the conditions
        /// below must also hold.
        /// </summary>
        private void RefreshGraphics(bool forceShowTip = false)
        {
            DisplayDiagCtrlList.Clear();
            // Removing all child controls first lets the loop below re-add exactly the current
            // selection at fresh cell positions.
            tableLayoutPanel1.Controls.Clear();

            m_SignatureDatas = GetLoadSignatures();
            List<string> sigTypes = new List<string>();
            foreach (SignatureData data in m_SignatureDatas)
            {
                //模式区 获得比较的test类型
                sigTypes.Add(data.Type);
            }
            // Distinct keeps first-seen order, so the truncation below keeps the first four types
            // in sigMap enumeration order.
            sigTypes = sigTypes.Distinct().ToList();
            #region 模式区切换全部
            int ModelEditorModeCnt = 4;
            bool needShowTip = false;
            // Example: with five distinct types and m_CurrenGraphCnt 0, the count becomes 5, the
            // tip flag is set, and one type is dropped. A later refresh with the same five types
            // leaves the flag false.
            if (sigTypes.Count > ModelEditorModeCnt)
            {
                if (sigTypes.Count != m_CurrenGraphCnt)
                {
                    m_CurrenGraphCnt = sigTypes.Count;
                    needShowTip = true;
                }
                sigTypes = sigTypes.GetRange(0, ModelEditorModeCnt);
            }
            #endregion
            #region 有波形时按测试类型加载
            // Each block runs only for the types diagnosticType enables. A control that is skipped
            // keeps the ContainsSignature state from its last LoadData call.
            if (m_SignatureDatas.Count > 0)
            {
                if (diagnosticType == SignatureType.StandardSignatureTest || diagnosticType == SignatureType.ViewDiagResDiagnostics)
                {
                    //Standard
                    standardCtrl.LoadData(m_SignatureDatas);
                    if (standardCtrl.ContainsSignature && sigTypes.Contains(CConverter.CV()))
                    {
                        DisplayDiagCtrlList.Add(standardCtrl);
                        standardCtrl.UpdateAxisXYTextByCurDisplaySignatureType();
                    }
                }
                if (diagnosticType == SignatureType.ExtendSignatureTest || diagnosticType == SignatureType.ViewDiagResDiagnostics)
                {
                    //extend
                    extendCtrl.LoadData(m_SignatureDatas);
                    if (extendCtrl.ContainsSignature && sigTypes.Contains(CConverter.Cu()))
                    {
                        DisplayDiagCtrlList.Add(extendCtrl);
                        extendCtrl.UpdateAxisXYTextByCurDisplaySignatureType();
                    }
                }
                if (diagnosticType == SignatureType.StepTest || diagnosticType == SignatureType.ViewDiagResDiagnostics || diagnosticType == SignatureType.ViewDiagResEntryLevelDiagnostics)
                {
                    //ste
                    stepTestCtrl.LoadData(m_SignatureDatas);
                    if (stepTestCtrl.ContainsSignature && sigTypes.Contains(CConverter.CT()))
                    {
                        DisplayDiagCtrlList.Add(stepTestCtrl);
                        stepTestCtrl.UpdateAxisXYTextByCurDisplaySignatureType();
                    }
                }
                if (diagnosticType == SignatureType.RampTest || diagnosticType == SignatureType.ViewDiagResDiagnostics || diagnosticType == SignatureType.ViewDiagResEntryLevelDiagnostics)
                {
                    //ramp
                    rampTestCtrl.LoadData(m_SignatureDatas);
                    if (rampTestCtrl.ContainsSignature && sigTypes.Contains(CConverter.Ct()))
                    {
                        DisplayDiagCtrlList.Add(rampTestCtrl);
                        rampTestCtrl.UpdateAxisXYTextByCurDisplaySignatureType();
                    }
                }
                if (diagnosticType == SignatureType.PFCTest || diagnosticType == SignatureType.ViewDiagResDiagnostics || diagnosticType == SignatureType.ViewDiagResEntryLevelDiagnostics)
                {
                    //PFC
                    pfcTestCtrl.LoadData(m_SignatureDatas);
                    if (pfcTestCtrl.ContainsSignature && sigTypes.Contains(CConverter.CU()))
                    {
                        DisplayDiagCtrlList.Add(pfcTestCtrl);
                        pfcTestCtrl.UpdateAxisXYTextByCurDisplaySignatureType();
                    }
                }
            }
            #endregion
            #region 绘图区 要作为比较的波形被勾选几个
            // With nothing to show, only the fallback control is added. Row and column settings
            // are left as they were, which is why the clear handler resets them to one by one
            // first.
            if (DisplayDiagCtrlList.Count == 0)
            {
                diagnosticsCrl.UpdateAxisXYTextByCurDisplaySignatureType();
                DisplayDiagCtrlList.Add(diagnosticsCrl);
            }
            else if (DisplayDiagCtrlList.Count <= ModelEditorModeCnt)
            {
                // Odd counts use one column. One control fills the table; three are stacked in
                // rows of 33, 43 and 33 percent.
                if (DisplayDiagCtrlList.Count % 2 == 1)
                {
                    tableLayoutPanel1.ColumnCount = 1;
                    tableLayoutPanel1.ColumnStyles.Clear();
                    tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

                    if (DisplayDiagCtrlList.Count == 1)
                    {
                        tableLayoutPanel1.RowCount = 1;
                        tableLayoutPanel1.RowStyles.Clear();
                        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
                    }
                    else
                    {
                        tableLayoutPanel1.RowCount = 3;
                        tableLayoutPanel1.RowStyles.Clear();
                        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33));
                        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 43));
                        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33));
                    }
                }
                else
                {
                    // Even counts use two equal columns: two controls sit side by side in one row,
                    // four form a two-by-two grid.
                    tableLayoutPanel1.ColumnCount = 2;
                    tableLayoutPanel1.ColumnStyles.Clear();
                    tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                    tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));

                    if (DisplayDiagCtrlList.Count == 2)
                    {
                        tableLayoutPanel1.RowCount = 1;
                        tableLayoutPanel1.RowStyles.Clear();
                        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
                    }
                    else
                    {
                        tableLayoutPanel1.RowCount = 2;
                        tableLayoutPanel1.RowStyles.Clear();
                        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
                        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
                    }
                }
            }
            else
            {
                // More than four controls gets the same two-by-two grid as four.
                tableLayoutPanel1.ColumnCount = 2;
                tableLayoutPanel1.ColumnStyles.Clear();
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));

                tableLayoutPanel1.RowCount = 2;
                tableLayoutPanel1.RowStyles.Clear();
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            }
            int row = 0;
            int column = 0;
            // In two columns, cells fill left then right, then move down a row: positions (0,0),
            // (1,0), (0,1), (1,1). In one column, each control goes one row further down.
            foreach (DiagCtrl diagCtrl in DisplayDiagCtrlList)
            {
                diagCtrl.Dock = DockStyle.Fill;
                tableLayoutPanel1.Controls.Add(diagCtrl, column, row);

                if (tableLayoutPanel1.ColumnCount == 2)
                {
                    if (column == 0)
                    {
                        column = column + 1;
                    }
                    else
                    {
                        row = row + 1;
                        column = 0;
                    }
                }
                else
                {
                    row = row + 1;
                }
            }
            #endregion

            #region 只有Model Editor模式数量超4个显示全部Tip
            // The tip needs three things: the distinct type count just changed above four, every
            // typed control holds signatures, and the caller passed forceShowTip.
            if (needShowTip)
            {
                if (standardCtrl.ContainsSignature && extendCtrl.ContainsSignature && stepTestCtrl.ContainsSignature && rampTestCtrl.ContainsSignature && pfcTestCtrl.ContainsSignature)
                {
                    if (forceShowTip)
                    {
                        MessageBox.Show(CConverter.HP(), CConverter.da(), MessageBoxButtons.OK);
                    }
                }
            }
            #endregion
        }

        private void DiagCtlr_EmptySignatureEvent()
        {
            RefreshGraphics();
        }

        /// <summary>
        /// Removes the signature from the stored lists, redraws, and only then notifies the host,
        /// so the host sees the updated state.
        /// </summary>
        private void DiagCtlr_RemoveSignatureEvent(SignatureResultEntry data)
        {
            RemoveLoadedSignature(data);
            RefreshGraphics();
            if (m_DiagCtrlEvent != null)
            {
                m_DiagCtrlEvent.RemoveSignatureEvent();
            }
        }

        /// <summary>
        /// Loading from a device is left to the host; this control only forwards the chosen option.
        /// </summary>
        private void DiagCtlr_LoadSignatureEvent(LoadSignatureType option)
        {
            if (m_DiagCtrlEvent != null)
            {
                m_DiagCtrlEvent.LoadFromDevice(option);
            }
        }

        /// <summary>
        /// The host is asked to open a data-manager file; the data normally comes back through
        /// SetDataManagerFile.
        /// </summary>
        private void DiagCtlr_LoadInternalDataEvent()
        {
            if (m_DiagCtrlEvent != null)
            {
                m_DiagCtrlEvent.LoadDataManagerFile();
            }
        }

        /// <summary>
        /// Unlike IDiagCtrl.ClearData, this resets the table to one column and one row before
        /// redrawing. The empty-data branch of RefreshGraphics does not set the grid itself. The
        /// host is then told the data was cleared.
        /// </summary>
        private void DiagCtlr_clearDataEvent()
        {
            sigMap.Clear();
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.RowCount = 1;
            RefreshGraphics();
            if (m_DiagCtrlEvent != null)
            {
                m_DiagCtrlEvent.ClearDataEvent();
            }
        }

        /// <summary>
        /// Lets the user pick a file. A file whose extension exactly matches HQ() goes through the
        /// importer; any other file is parsed as signature XML. Both paths show the selection
        /// dialog and store the result under the path. The loaded signatures are then stamped and
        /// drawn. The host is notified even if the file dialog was cancelled, but not when loading
        /// returned null.
        /// </summary>
        private void DiagCtlr_LoadExternalFileDataEventHandler()
        {
            CommonHelper.SetCurrentThreadCultureInfo();

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = CConverter.Hp();
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;

            String deviceType = CConverter.a();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string path = openFileDialog.FileName;
                string extension = Path.GetExtension(path);
                List<SignatureData> signatures;
                // The extension from Path.GetExtension keeps its leading dot and letter case, so
                // the comparison is case-sensitive.
                if (extension == CConverter.HQ())
                {
                    signatures = LoadMpsFromXmlFile(path);
                }
                else
                {
                    signatures = LoadFromFiles(path, ref deviceType);
                }
                if (null == signatures)
                {
                    return;
                }

                // Device type is first chosen by extension, then replaced by the deviceType that
                // loading wrote back whenever that value is not null. The serial number is filled
                // only when missing. The objects are the ones already stored in sigMap, so these
                // changes show in the redraw.
                foreach (SignatureData data in signatures)
                {
                    data.ManufacturerID = CConverter.EH();
                    data.DeviceTypeID = extension == CConverter.HQ() ? CConverter.Eh() : CConverter.Ek();
                    if (null != deviceType)
                    {
                        data.DeviceTypeID = deviceType;
                    }
                    if (null == data.SerialNumber)
                    {
                        data.SerialNumber = CConverter.b();
                    }
                }

                RefreshGraphics(true);
            }
            if (m_DiagCtrlEvent != null)
            {
                m_DiagCtrlEvent.LoadDataExternalFile();
            }
        }
        /// <summary>
        /// 导入数据管理器，参考波形选择界面
        /// </summary>
        private List<SignatureData> LoadMpsFromXmlFile(string path)
        {
            // Reads the file with the importer for the fixed manufacturer and device type, then
            // lets the user choose in SignatureList. On OK the path's entry in sigMap is replaced
            // and the list returned. Cancel or any exception returns null, which the caller treats
            // as nothing loaded.
            try
            {
                List<SignatureData> data = null;
                ImporterManager importerManager = new ImporterManager(CConverter.EH(), CConverter.Eh());

                ISignatureImporterCtrl importer = importerManager.CreateImporter();
                if (null != importer)
                {
                    data = importer.ImportSignatureFrom(path);
                }

                List<SignatureData> list = GetLoadSignatures(path);
                SignatureList signatures = new SignatureList(data, list, IsDataManager, diagnosticType);
                if (signatures.ShowDialog(this) != DialogResult.OK)
                {
                    return null;
                }

                ReplaceData(path, data);
                return data;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 从XML文件得到波形
        /// </summary>
        private List<SignatureData> LoadFromFiles(string path, ref string deviceType)
        {
            #region 界面
            List<SignatureData> datas = new List<SignatureData>();
            Dictionary<string, Comment> comments = new Dictionary<string, Comment>();
            XmlDocument xmlDocument = new XmlDocument() { XmlResolver = null };
            xmlDocument.Load(path);
            XmlNodeList nodes = xmlDocument.SelectNodes(CConverter.Hq());
            XmlNodeList cmtNodeList = xmlDocument.SelectNodes(CConverter.Hl());
            XmlNode deviceTypeIDNode = xmlDocument.SelectSingleNode(CConverter.HM());
            // deviceType is overwritten on every call, so the caller's value is replaced even when
            // the file has no device type node.
            deviceType = CConverter.a();
            if (null != deviceTypeIDNode)
            {
                deviceType = deviceTypeIDNode.InnerText;
            }
            if (cmtNodeList.Count > 0)
            {
                foreach (XmlNode node in cmtNodeList)
                {
                    Comment comment = SignatureInformationExtractUtil.CommentFromXML(node);
                    if (comment != null && comment.TestGuid != null && !comment.TestGuid.Equals(CConverter.a()))
                    {
                        comments.Add(comment.TestGuid, comment);
                    }
                }
            }
            if (nodes.Count > 0)
            {
                foreach (XmlNode node in nodes)
                {
                    SignatureData data = SignatureInformationExtractUtil.SignatureFromXML(node);
                    if (data != null)
                    {
                        if (comments.ContainsKey(data.Guid))
                        {
                            data.Comment = comments[data.Guid].Notes;
                        }
                        datas.Add(data);
                    }
                }
            }
            List<SignatureData> list = GetLoadSignatures(path);
            SignatureList signatures = new SignatureList(datas, list, IsDataManager, diagnosticType);
            if (signatures.ShowDialog(this) != DialogResult.OK)
            {
                return null;
            }

            ReplaceData(path, datas);
            return datas;
            #endregion
        }
        /// <summary>
        /// 添加map（都是大写）
        /// </summary>
        private void AddData(string key, List<SignatureData> sigData)
        {
            if (null == sigData)
            {
                return;
            }

            if (GetLoadSignatures(key) != null)
            {
                sigData.AddRange(GetLoadSignatures(key));
            }

            sigMap[key.ToUpper()] = sigData;
        }
        /// <summary>
        /// 添加map替换value
        /// </summary>
        private void ReplaceData(string key, List<SignatureData> sigData)
        {
            sigMap[key.ToUpper()] = sigData;
        }
        /// <summary>
        /// 将传进来的path变为大写然后作为key值,获取sigMap里面key里对应的value
        /// 波形列表
        /// </summary>
        private List<SignatureData> GetLoadSignatures(string key)
        {
            List<SignatureData> temp;
            sigMap.TryGetValue(key.ToUpper(), out temp);
            return temp;
        }
        /// <summary>
        /// 将sigMap中的所有参考波形重新得到一个list，所有的参考波形
        /// </summary>
        private List<SignatureData> GetLoadSignatures()
        {
            List<SignatureData> signatures = new List<SignatureData>();
            foreach (var pair in sigMap)
            {
                if (pair.Value != null)
                {
                    signatures.AddRange(pair.Value);
                }
            }
            return signatures;
        }
        /// <summary>
        /// 从外部调用
        /// </summary>
        public void DisplayDataManagementTest(EPressureUnitType pressureUnitType, SignatureData test)
        {
            DTMSettingPressureUnitType = pressureUnitType;
            diagnosticType = ConversionUtil.ConvertFromType(test.Type);

            m_SignatureDatas = new List<SignatureData>();
            m_SignatureDatas.Add(test);
            ReplaceData(CConverter.HR(), m_SignatureDatas);
            RefreshGraphics();
        }
        /// <summary>
        /// 删除之前已经加载的波形
        /// 删除后列表为空时，sigMap要删除这个参考波形保存的那条数据
        /// </summary>
        private void RemoveLoadedSignature(SignatureResultEntry signature)
        {
            string removeItem = null;
            foreach (var pair in sigMap)
            {
                if (pair.Value != null)
                {
                    pair.Value.Remove(signature.SignatureData);
                    if (pair.Value.Count == 0)
                    {
                        removeItem = pair.Key;
                        break;
                    }
                }
            }
            if (removeItem != null)
            {
                sigMap.Remove(removeItem);
            }
        }

        #endregion

        #region "Designer Generated Code"

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base class release the
        /// child controls and the handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            //
            //tableLayoutPanel1
            //
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(600, 600);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // DiagCtlr
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DiagCtlr";
            this.Size = new System.Drawing.Size(600, 600);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Grid that RefreshGraphics refills with the chosen graph controls on every refresh.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;

        #endregion
    }
}
