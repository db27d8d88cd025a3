/*
 * Holds one project's DTM records in memory, built from the rows the adapter loaded, and keeps
 * that list in step with the store. Add has the service create the row before adding a record, and
 * RemoveDTM deletes the row before dropping the record. Lookups by index or id search only the
 * in-memory list and return null when nothing matches.
 */
using System.Collections.Generic;
using OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility;
using GaltaVia.FrameInterface;

namespace GaltaVia.FrameFccExtension.DBAdapter.Impl
{
    internal class DTMTable : IDTMTable
    {
        private IDTMRecordDataService m_dtmRecordDataService;
        private IList<IDTMRecord> m_dtmRecordDataTable;
        private string m_projectName;

        public DTMTable(IDTMRecordDataService dtmRecordDataService, string projectName, DTMRecordData[] dtmRecordDatas)
        {
            m_dtmRecordDataService = dtmRecordDataService;
            m_projectName = projectName;
            m_dtmRecordDataTable = new List<IDTMRecord>();
            if (dtmRecordDatas != null)
            {
                foreach (DTMRecordData data in dtmRecordDatas)
                {
                    m_dtmRecordDataTable.Add(new Impl.DTMRecord(m_dtmRecordDataService, data));
                }
            }
        }

        #region IDTMTable Members

        public IDTMRecord this[int index]
        {
            get
            {
                // An index outside 0 to Count()-1 returns null instead of throwing; with three
                // records, -1 or 3 gives null.
                if (index < 0 || index > m_dtmRecordDataTable.Count - 1)
                {
                    return null;
                }
                return m_dtmRecordDataTable[index];
            }
        }

        public IDTMRecord this[string dtmId]
        {
            get
            {
                // Linear search with ordinal string equality; if ids repeat, the first matching
                // record is returned.
                foreach (IDTMRecord dtmRecord in m_dtmRecordDataTable)
                {
                    if (dtmRecord.DTMID == dtmId)
                    {
                        return dtmRecord;
                    }
                }
                return null;
            }
        }

        public IDTMRecord Add(string dtmId)
        {
            DTMRecordData dtmRecordData = m_dtmRecordDataService.CreateNewDTMRecord(dtmId, m_projectName);
            // A null from the service leaves the list unchanged and is passed back to the caller.
            if (dtmRecordData == null)
            {
                return null;
            }
            DTMRecord dtmRecord = new Impl.DTMRecord(m_dtmRecordDataService, dtmRecordData);
            m_dtmRecordDataTable.Add(dtmRecord);
            return dtmRecord;
        }

        public int Count()
        {
            return m_dtmRecordDataTable.Count;
        }
        public void RemoveDTM(string dtmId)
        {
            foreach (IDTMRecord dtmRecordInfo in m_dtmRecordDataTable)
            {
                if (dtmRecordInfo.DTMID == dtmId)
                {
                    // Returning right after Remove keeps the foreach from advancing over the
                    // changed list, which would throw. An id that is not in the list deletes
                    // nothing in the store.
                    m_dtmRecordDataService.DeleteDTMRecord(dtmId);
                    m_dtmRecordDataTable.Remove(dtmRecordInfo);
                    return;
                }
            }
        }

        #endregion
    }
}
