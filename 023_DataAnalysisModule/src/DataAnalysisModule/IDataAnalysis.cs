using System.Runtime.InteropServices;
using DataAnalysisModule;

namespace DataAnalysisModule
{
    /// <summary>
    /// 用于计算EValveSignatureData结果的ActiveX控件
    /// </summary>
    [ComVisible(true)]
    [Guid("689A5545-F2AC-462A-A0AF-E281F431C776")]
    public interface IDataAnlysis
    {
        /// <summary>计算EValveSignatureData，返回结果的XML表示形式</summary>
        [DispId(1)]
        string GetSignResult(string strXML,EPressureUnitType pressureUnitType);

        /// <summary>
        /// The array is filled by the last GetSignResult call, so call that first.
        /// </summary>
        [DispId(2)]
        float[] getResultArray();

        [DispId(3)]
        string getResultString();

        #region new methods for BELTEVEX

        [DispId(4)]
        string GetSignResultXml();

        [DispId(5)]
        float[] GetSignOVDFrictionResult(string sline1, string sline2);

        [DispId(6)]
        string GetExtSignatureFricitonArray();

        [DispId(7)]
        string ExtractExtSigDetailTrendPoints();

        #endregion
    }

    /// <summary>
    /// SVIFF is fixed at 0 and the rest follow in order, so inserting a member shifts every later
    /// value.
    /// </summary>
    public enum SignatureSource
    {
        SVIFF = 0,
        AP,
        FVP,
        SVI1K,
        SVI3,
        Unknow,
        SVI1259,
        FIELD_VIEW_LOGGING_33
    }

    [ComVisible(true)]
    public enum SignatureType
    {
        /// <summary>
        /// error when trying to determin signature type
        /// </summary>
        ErrorTest = -1,

        /// <summary>
        /// step test
        /// </summary>
        StepTest = 0,
        
        /// <summary>
        /// ramp test
        /// </summary>
        RampTest = 1,

        /// <summary>
        /// standard sig test
        /// </summary>
        StandardSignatureTest = 2,

        /// <summary>
        /// extended signaure test
        /// </summary>
        ExtendSignatureTest = 3,

        /// <summary>
        /// partial force closure test
        /// </summary>
        PFCTest = 4,

        /// <summary>
        /// hysteresis test of the FVP documents
        /// </summary>
        HysteresisTest = 5,

        /// <summary>
        /// pressure steep ramp test of the FVP documents
        /// </summary>
        PressureSteepRampTest = 6,

        #region Diag Tree
        /// <summary>
        /// Diagnostic tree entries start at 100 so they stay apart from the test kinds numbered
        /// from 0 to 4.
        /// </summary>
        ViewDiagResEntryLevelDiagnostics = 100,
        ViewDiagResDiagnostics = 101,
        ObserverType = 102,
        #endregion Diag Tree
    }

    [ComVisible(true)]
    public enum EPressureUnitType
    {
        /// <summary>
        /// NotSupportTpye is -1 so that it falls outside the valid units, which run from 0 to 2.
        /// </summary>
        NotSupportTpye = -1,
        psi = 0, /* PSI */
        bar = 1, /* BAR */
        kPa = 2, /* kPa */
    }
}
