// Stand-in for GaltaVia.FrameInterface.IDTMRecordDataService of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>The stored FDT 1.2 DTM records.</summary>
    public interface IDTMRecordDataService
    {
        DTMRecordData[] LoadDTMTable(string projectName);

        DTMRecordData CreateNewDTMRecord(string dtmId, string projectName);

        void SaveDTMRecord(DTMRecordData data);

        void DeleteDTMRecord(string dtmId);
    }
}
