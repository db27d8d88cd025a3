/*
 * Declares the report contract and its data source: an IReport is handed, through Initialize, an
 * IQueryReportData that returns a string for a given tag. Both interfaces carry fixed Guid
 * attributes, which give them a stable COM interface identity.
 */
using System;

namespace NextGenReportLibrary
{
    internal enum EFaultsBit { E_AP = 48, E_SVI3 = 80 }

    [System.Runtime.InteropServices.Guid("72D2FAA9-4780-4E0B-AFC6-91F29F4725C8")]
    public interface IQueryReportData
    {
        string GetReportData(string tag);
    }

    [System.Runtime.InteropServices.Guid("E1EFBD66-2852-41AA-9149-D9193F71A942")]
    public interface IReport
    {
        void PreReport();
        void DoReport(string strRtn, bool isStandard);
        void UpdateCtrlTexts(string texts);
        void Initialize(IQueryReportData dtm);
        void ShowReport();
        bool IsOpen();
        bool SaveTestGraph(string devPath);
    }
}
