using System;
using System.Runtime.InteropServices;
using System.Xml.Schema;
using DorsaRel;
using System.Windows.Forms;
using DorsaRel.Config;
using System.Linq.Expressions;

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
}
