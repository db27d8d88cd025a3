namespace ReportAdapterLibrary.Models
{
    /// <summary>
    /// One row of a report template group: the data item it shows (Key), its label, and the
    /// label's translation key.
    /// </summary>
    public class ReportRow
    {
        public ReportRow()
        {
            RowName = null;
            Key = null;
            i18nLableKey = null;
        }
        public string RowName { get; set; }
        public string Key { get; set; }
        public string i18nLableKey { get; set; }
    }//ReportRow
}
