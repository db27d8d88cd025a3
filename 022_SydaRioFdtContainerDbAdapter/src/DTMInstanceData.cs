/*
 * Holds the keyed data records of one DTM in insertion order, together with the GUID of the format
 * they are stored in. Callers reach the records by position, by key or by enumeration. Add and
 * Remove report a duplicate or missing key with the adapter's own exceptions, while the internal
 * methods let the database side load records and format ids and clear the dirty state after a
 * save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using OEMFDTContainer.Runtime.Callbacks;
using SydaRio.FdtContainer.DbAdapter.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter
{
    /// <summary>
    /// The keyed data sets of one DTM and the format they are written in.
    /// </summary>
    public class DTMInstanceData : IDTMInstanceData
    {
        /// <summary>
        /// Records stay in insertion order, which is the order the integer indexer and the
        /// enumerator use.
        /// </summary>
        private readonly List<DTMInstanceDataRecord> _records = new List<DTMInstanceDataRecord>();

        public Guid FormatId { get; set; }

        public IDTMInstanceDataRecord this[int index]
        {
            get
            {
                // Indexes outside 0 to Count - 1 throw the adapter's IndexOutOfRangeException
                // instead of the framework's ArgumentOutOfRangeException.
                if (index < 0 || index >= _records.Count)
                {
                    throw new Exceptions.IndexOutOfRangeException(DbAdapterResource.IndexOutOfRange);
                }
                return _records[index];
            }
        }

        public IDTMInstanceDataRecord this[string key]
        {
            get
            {
                // Keys are compared with ==, so lookup is ordinal and case-sensitive.
                DTMInstanceDataRecord record = Find(key);
                if (record == null)
                {
                    throw new Exceptions.KeyNotFoundException(DbAdapterResource.RecordNotFound);
                }
                return record;
            }
        }

        public IDTMInstanceDataRecord Add(string key, string descriptor)
        {
            // A key that is already present is refused, so each key that Add stores appears only
            // once.
            if (DoesInstanceDataExist(key))
            {
                throw new AddDTMInstanceDataRecordException(DbAdapterResource.RecordAlreadyExists);
            }
            var record = new DTMInstanceDataRecord(key);
            // The descriptor is set through the record's internal setter because the record is
            // built with only its key.
            record.InternalSetDescriptor(descriptor);
            _records.Add(record);
            return record;
        }

        public void Remove(string key)
        {
            DTMInstanceDataRecord record = Find(key);
            if (record == null)
            {
                throw new RemoveDTMInstanceDataRecordException(DbAdapterResource.RecordNotFound);
            }
            // Only the record is taken out of the list; the positions of the records after it
            // shift down by one.
            _records.Remove(record);
        }

        public IEnumerator<IDTMInstanceDataRecord> GetEnumerator()
        {
            return _records.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// The stored format id is a GUID string; an empty one gives Guid.Empty.
        /// </summary>
        internal void InternalSetFormatId(string formatId)
        {
            // A null or empty id gives Guid.Empty; any other text must parse as a GUID, otherwise
            // the Guid constructor throws.
            FormatId = string.IsNullOrEmpty(formatId) ? Guid.Empty : new Guid(formatId);
        }

        /// <summary>
        /// Adds a record read from the database; its data is read when first asked for.
        /// </summary>
        internal IDTMInstanceDataRecord InternalAddRecord(string key)
        {
            // No descriptor is set here; the record starts with only its key.
            var record = new DTMInstanceDataRecord(key);
            _records.Add(record);
            return record;
        }

        internal bool DoesInstanceDataExist(string key)
        {
            return Find(key) != null;
        }

        internal void InternalClearDirty()
        {
            // Clears the dirty flag of every record, so the whole data set counts as saved.
            _records.ForEach(r => r.InternalClearDirty());
        }

        private DTMInstanceDataRecord Find(string key)
        {
            return _records.Find(r => r.Key == key);
        }
    }
}
