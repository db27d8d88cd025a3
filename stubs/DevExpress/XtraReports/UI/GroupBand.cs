// Stand-in for DevExpress.XtraReports.UI.GroupBand (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    /// <summary>A group header or footer; Level 0 is the group nearest the detail rows, higher levels enclose it.</summary>
    public abstract class GroupBand : Band
    {
        public int Level { get; set; }
    }
}
