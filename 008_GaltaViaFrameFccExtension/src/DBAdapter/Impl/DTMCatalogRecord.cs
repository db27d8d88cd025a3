/*
 * Wraps a catalog record-data object as a database record, passing Load and Save straight through
 * to it while inheriting the lock and event behaviour of DBRecord.
 */
using OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility;
using GaltaVia.FrameInterface;


namespace GaltaVia.FrameFccExtension.DBAdapter.Impl
{
    internal class DTMCatalogRecord : DBRecord, IDTMCatalogRecord
    {
        private IDTMCatalogRecordData m_dtmCatalogRecordData;

        public DTMCatalogRecord(IDTMCatalogRecordData data)
        {
            m_dtmCatalogRecordData = data;
        }

        #region IDTMCatalogRecord Members

        public string Load()
        {
            return m_dtmCatalogRecordData.Load();
        }

        public void Save(string content)
        {
            m_dtmCatalogRecordData.Save(content);
        }

        #endregion
    }
}
