// Stand-in for OEMFDTContainer.Runtime.IReportBase of the outside OEM FDT container runtime: a report
// builder that reports its progress and may open the report folder when it completes.
namespace OEMFDTContainer.Runtime
{
    public interface IReportBase
    {
        bool ShowReportAfterCompleted { get; set; }

        event ProgressEventHandler OnProgress;
    }
}
