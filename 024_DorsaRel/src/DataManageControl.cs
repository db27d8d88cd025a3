using System;
using System.Runtime.InteropServices;
using System.Xml.Schema;
using DorsaRel;
using System.Windows.Forms;
using DorsaRel.Config;
using System.Linq.Expressions;
using DorsaRel.Xml;

namespace DorsaRel
{
  #region Interface
  /// <summary>
  /// DTM call back type, the DTM agree to achieve those action. 
  /// Other ocassion call back but handle by callback (define in DTM dll),  implement by application, not defined here.
  /// Such as: handle device action situation.
  /// </summary>
  [ComVisible(true)]
  public enum CallBackDtmType
  {
    /// <summary>
    /// Each member carries a string payload through OnCallBackDtm, either a file path or an empty
    /// string as noted per member.
    /// </summary>
    Import,  //E_Import: DTM call back application with 'import whole file' event, when load file. reserved: path
    ImportAndDownload, //E_ImportAndDownload: To DTM application, import whole file, when load file and transfer to physical device. reserved:path
    AskUpload, //E_AskUpload: Ask application to asking application to read physical device and update DTM UI. reserved: ""
    Upload, //E_Upload: Ask application to read physical device and update DTM UI and save to file which you have load. reserved: ""
    ImportAll,  //E_Import_With_Diag: DTM call back application with 'import whole file' event, when load file. reserved: path
    SyncVHI,    //E_SyncVHI: fire event of sync VHIs when any device data updates; reserved: ""
    AuditTrail, //E_AuditTrail: fire event of sync audit trail when audits, reserved: ""
  }

  /// <summary>
  /// The GUID fixes the COM identity of this interface; changing it breaks hosts built against the
  /// old one.
  /// </summary>
  [Guid("ABC9BD7A-3982-4BB8-997F-1D6B92C9285F"), ComVisible(true)]
  public interface IDataManageEvent
  {
    /// <summary>
    /// The data argument holds a path or an empty string depending on the type, as listed in
    /// CallBackDtmType.
    /// </summary>
    void OnCallBackDtm(CallBackDtmType type, string data);
  }

  /// <summary>
  /// Changing this GUID, or adding, removing or reordering members, breaks COM clients built
  /// against this layout.
  /// </summary>
  [Guid("501487F9-194B-44CF-8A36-69BB33BA8BA4"), ComVisible(true)]
  public interface IDataManage
  {
    string LoadDevDataToDTM(string exInfo, string filePath);

    string GetevDataLastVHITimestamp(string filePath);
    /// <summary>
    /// initialize for create the ini file.
    /// </summary>
    /// <returns>DTM version.</returns>
    string Initialize(string exInfo);
    void InitUI(bool bBasic);

    string Synchronize(string exInfo);

    int Export(string exInfo);

    string Import(string exInfo);
    string LoadDataFromFile(string fullFilePath);

    void EnableControls(bool isEnable);

    void BackToConfigurationUI();

    void UpdateCtrlTexts(string texts);



    /// <summary>
    /// The host passes its event sink here so that callbacks can reach it.
    /// </summary>
    void RegisterEvent(IDataManageEvent ctrlEvent);
  }
  #endregion

  /// <summary>
  /// The data manager control the DTM hosts through IDataManage. The data calls go to the device's store
  /// (XmlDataManageHART); the Import button opens the import dialogs for a file against that store, and the
  /// dialogs report back through the sink the host registered.
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  public class DataManageControl : UserControl, IDataManage
  {
    private readonly XmlDataManageHART g_XmlDevDataController = new XmlDataManageHART();
    private readonly Button btnImport = new Button();
    private IDataManageEvent g_CtrlEvent;
    private bool g_bBasic;
    private Form g_ImportForm;

    public DataManageControl()
    {
      btnImport.SetBounds(8, 8, 160, 24);
      btnImport.Click += btnImport_Click;
      Controls.Add(btnImport);
      UpdateControlText();
    }

    public string LoadDevDataToDTM(string exInfo, string filePath)
    {
      return g_XmlDevDataController.LoadDevDataToDTM(exInfo, filePath);
    }

    public string GetevDataLastVHITimestamp(string filePath)
    {
      return g_XmlDevDataController.GetevDataLastVHITimestamp(filePath);
    }

    public string Initialize(string exInfo)
    {
      return g_XmlDevDataController.Initialize(exInfo);
    }

    /// <summary>
    /// The basic UI imports the configuration of a file only; the full UI runs the whole-file wizard.
    /// </summary>
    public void InitUI(bool bBasic)
    {
      g_bBasic = bBasic;
      BackToConfigurationUI();
    }

    public string Synchronize(string exInfo)
    {
      return g_XmlDevDataController.Synchronize(exInfo);
    }

    public int Export(string exInfo)
    {
      return g_XmlDevDataController.Export(exInfo);
    }

    public string Import(string exInfo)
    {
      return g_XmlDevDataController.Import(exInfo);
    }

    public string LoadDataFromFile(string fullFilePath)
    {
      return g_XmlDevDataController.LoadDataFromFile(fullFilePath);
    }

    public void EnableControls(bool isEnable)
    {
      btnImport.Enabled = isEnable;
    }

    /// <summary>
    /// Closes an import dialog that is still open.
    /// </summary>
    public void BackToConfigurationUI()
    {
      if (g_ImportForm != null && !g_ImportForm.IsDisposed)
      {
        g_ImportForm.Dispose();
      }
      g_ImportForm = null;
    }

    /// <summary>
    /// Takes the host's compressed text map, which the dialogs translate through; the test type names come from
    /// the diagnostics control's map.
    /// </summary>
    public void UpdateCtrlTexts(string texts)
    {
      SytaNix.ViewDiagResult.m_TextMap = SytaNix.ToolUtility.DecompressionString(texts);
      DataManageConfig.LanguageMapDic.Clear();
      foreach (var text in SytaNix.ViewDiagResult.m_TextMap)
      {
        DataManageConfig.LanguageMapDic[text.Key] = text.Value;
      }
      UpdateControlText();
    }

    public void RegisterEvent(IDataManageEvent ctrlEvent)
    {
      g_CtrlEvent = ctrlEvent;
    }

    /// <summary>
    /// Opens the import of importFile into the store: a .dgn or .ddf file holds diagnostics only; any other file
    /// opens the configuration import (basic UI) or the wizard of configuration, diagnostics and valve KPIs.
    /// </summary>
    public void OpenImport(string importFile)
    {
      BackToConfigurationUI();
      string currentFile = g_XmlDevDataController.GetCachePath();
      if (importFile.ToLower().IndexOf(".dgn") >= 0 || importFile.ToLower().IndexOf(".ddf") >= 0)
      {
        g_ImportForm = new ImportDiagnosticDialogForm(g_XmlDevDataController.LoadDiagFromDevData(importFile), importFile, currentFile, g_CtrlEvent);
      }
      else if (g_bBasic)
      {
        g_ImportForm = new ImportConfigDialogForm(importFile, currentFile, g_CtrlEvent);
      }
      else
      {
        g_ImportForm = new ImportAll(importFile, currentFile, g_CtrlEvent);
      }
      // A dialog that found nothing to import has already disposed itself.
      if (!g_ImportForm.IsDisposed)
      {
        g_ImportForm.Show(FindForm());
      }
    }

    private void UpdateControlText()
    {
      btnImport.Text = DataManageConfig.TranslateString("LABEL_IMPORT");
    }

    private void btnImport_Click(object sender, EventArgs e)
    {
      using (OpenFileDialog dialog = new OpenFileDialog())
      {
        dialog.Filter = "Device data (*.devdata;*.dgn;*.ddf)|*.devdata;*.dgn;*.ddf";
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
          OpenImport(dialog.FileName);
        }
      }
    }
  }
}
