/*
 * Keeps a project's DTM records in a list, in the order they were added, reachable by position or
 * by DTM id. Add and Remove keep ids unique and throw the adapter's own exceptions on a duplicate
 * or missing id. Every lookup by id goes through one linear, case-ignoring search.
 * InternalClearDirty passes the reset down to each record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using OEMFDTContainer.Runtime.Callbacks;
using SydaRio.FdtContainer.DbAdapter.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter
{
    /// <summary>
    /// The DTM records of one project. DTM ids are compared without regard to case, because the
    /// database keeps them upper-case and the table lower-case.
    /// </summary>
    public class DTMTable2 : IDTMTable2
    {
        private readonly List<DTMRecord2> _records = new List<DTMRecord2>();

        public IDTMRecord2 this[int index]
        {
            get
            {
                if (index < 0 || index >= _records.Count)
                {
                    // Qualified with its namespace because both System and the adapter's
                    // Exceptions namespace are imported, so the bare type name would be ambiguous.
                    throw new Exceptions.IndexOutOfRangeException(DbAdapterResource.IndexOutOfRange);
                }
                return _records[index];
            }
        }

        public IDTMRecord2 this[string dtmId]
        {
            get
            {
                DTMRecord2 record = Find(dtmId);
                if (record == null)
                {
                    throw new Exceptions.KeyNotFoundException(DbAdapterResource.RecordNotFound);
                }
                return record;
            }
        }

        public IDTMRecord2 Add(string dtmId)
        {
            // Case is ignored here, so after Add("dtm1") a later Add("DTM1") throws
            // AddDTMRecordException.
            if (DoesDtmIdExist(dtmId))
            {
                throw new AddDTMRecordException(DbAdapterResource.RecordAlreadyExists);
            }
            var record = new DTMRecord2(dtmId);
            _records.Add(record);
            return record;
        }

        public void Remove(string dtmId)
        {
            DTMRecord2 record = Find(dtmId);
            if (record == null)
            {
                throw new RemoveDTMRecordException(DbAdapterResource.RecordNotFound);
            }
            _records.Remove(record);
        }

        public IEnumerator<IDTMRecord2> GetEnumerator()
        {
            // The list's enumerator is boxed and returned through the covariant interface; adding
            // or removing a record while enumerating makes the next step throw
            // InvalidOperationException.
            return _records.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal bool DoesDtmIdExist(string dtmId)
        {
            return Find(dtmId) != null;
        }

        internal void InternalClearDirty()
        {
            _records.ForEach(r => r.InternalClearDirty());
        }

        private DTMRecord2 Find(string dtmId)
        {
            // Scans every record and returns the first match, or null; a null id matches only a
            // record whose DTMID is also null.
            return _records.Find(r => string.Equals(r.DTMID, dtmId, StringComparison.OrdinalIgnoreCase));
        }
    }
}
