/*
 * Contract for a store of report progress records, keyed by string, that can also purge expired
 * entries.
 */
using ValveReportLibs.ReportProcess;

namespace ValveReportLibs.InterFaces
{
    public interface IReportProcessHandler
    {
        void SetStatus(ReportProcessModel value);
        ReportProcessModel GetStatus(string key);
        void Remove(string key);
        void RemoveExpira();
    }
}
