/*
 * Defines the COM-exposed surface of a diagnostics control. One interface lets clients set the
 * display type and pressure unit, import signature and baseline data, and adjust menus, texts and
 * thresholds. A second interface holds load, clear and removal notifications, and an instance of
 * it is handed over through RegisterEvent. Delegates and enums give the handler signatures and the
 * numeric codes used across that boundary.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DataAnalysisModule;
using SytaNix.Signature;

// ReSharper disable once CheckNamespace
namespace SytaNix
{
    /// <summary>
    /// Only this show handler receives an argument, the DiagCtrl instance concerned.
    /// </summary>
    public delegate void ShowOnlyEventHandler(DiagCtrl control);
    public delegate void ShowAllEventHandler();
    public delegate void HideEventHandler();
    public delegate void EmptySignatureEventHandler();

    /// <summary>
    /// Among these handlers, only loading and removal carry data: a LoadSignatureType here and a
    /// SignatureResultEntry for removal.
    /// </summary>
    public delegate void LoadSignatureEventHandler(LoadSignatureType loadType);

    public delegate void LoadInternalDataEventHandler();
    public delegate void LoadExternalFileDataEventHandler();
    public delegate void RemoveSignatureEventHandler(SignatureResultEntry signatureResult);
    public delegate void ClearDataEventHandler();
    public delegate void ShowAllGraphEventHandler();

    /// <summary>
    /// E_English is 1033 and E_Chinese is 2052, the Windows locale identifiers for US English and
    /// Simplified Chinese; E_Unknown is -1.
    /// </summary>
    public enum ELanguage
    {
        E_Unknown = -1,
        E_English = 1033,
        E_Chinese = 2052,
        E_Russian = 1049,
        E_Spanish = 1034,
        E_French = 9288,
        E_Italian = 1040,
        E_German = 1031,
        E_Greek = 1032,
        E_Portuguese = 2070,
    }

    /// <summary>
    /// The Guid attribute fixes the COM interface identifier that clients bind to, so changing it
    /// or reordering members breaks existing callers.
    /// </summary>
    [ComVisible(true)]
    [Guid("2E13A8CA-E65D-4011-9F67-20DEEF59163E")]
    public interface IDiagCtrl
    {
        /// <summary>
        /// 清空被显示的签名数据
        /// </summary>
        void ClearData();
        /// <summary> 开启或关闭"导入签名数据"菜单项。
        /// settings->importfromfile菜单项必须打开，
        /// 否则无法把数据导入COM对象
        /// </summary>
        void SetEnableLoadDataFromMenu(bool bEnable);

        /// <summary>设置显示类型和后续显示内容</summary>
        void Initialize(SignatureType type, EPressureUnitType pressureUnitType,bool bMultiple);

        void ImportData(string filePath, string manufacturerId, string deviceTypeId, string diagnosticData);

        void ImportBaselineData(string filePath, string manufacturerId, string deviceTypeId, string loadType,
            string diagnosticData, string param);

        /// <summary>
        /// Takes the same inputs as ImportBaselineData, minus the loadType string.
        /// </summary>
        void ImportBaselineData2(string filePath, string manufacturerId, string deviceTypeId,
            string diagnosticData, string param);

        SignatureType GetSignatureType();

        string[] GetLoadData();

        /// <summary>为DataManager分析添加一个文件路径 </summary>
        void SetDataManagerFile(string filePath);

        /// <summary>为DataManager分析添加一个文件路径 </summary>
        void SetDataManagerFile(string filePath, string deviceTypeId);

        /// <summary>
        /// Supplies an IDiagCtrlEvent implementation whose methods cover loading, clearing and
        /// removing signature data.
        /// </summary>
        void RegisterEvent(IDiagCtrlEvent ctrlEvent);

        void SetComment(string comment);
        void UpdateCtrlTexts(string texts);
        void RefreshGraphicsByPressureUnit(EPressureUnitType pressureUnitType);
        void SetMenuItemState(string itemName, string subItemName, bool state);

        void SetThresholdForExtSig(string ThresholdPercentage);
    }

    /// <summary>
    /// The values are explicit because COM clients exchange them as integers, so renumbering would
    /// change their meaning.
    /// </summary>
    [ComVisible(true)]
    public enum LoadSignatureType
    {
        /// <summary>加载最后存储的Signature数据</summary>
        Last = 0,

        /// <summary>加载Baseline1数据</summary>
        Baseline1 = 1,
        
        /// <summary>加载Baseline2数据 </summary>
        Baseline2 = 2
    }

    /// <summary>
    /// This separate GUID identifies the event interface to COM, independently of IDiagCtrl.
    /// </summary>
    [Guid("A30C0C39-7FCF-4056-88E1-50A7BF174563")]
    [ComVisible(true)]
    public interface IDiagCtrlEvent
    {
        void LoadFromDevice(LoadSignatureType loadType);

        void LoadDataManagerFile();

        void LoadDataExternalFile();

        /// <summary>
        /// 清空control图中的数据
        /// </summary>
        void ClearDataEvent();

        /// <summary>
        /// 在control图中有一条线显示时，移除这条线，并显示所有数据。
        /// </summary>
        void RemoveSignatureEvent();
    }


}
