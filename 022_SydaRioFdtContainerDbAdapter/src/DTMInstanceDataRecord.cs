/*
 * Holds one keyed byte array for a DTM and fills it lazily. The first ReadData call invokes the
 * reader the data manager installed, caches the result and does not call the reader again.
 * WriteData replaces the bytes and marks the record dirty until the save path clears it. Both save
 * helpers go through ReadData, so saving forces the load first.
 */
using OEMFDTContainer.Runtime.Callbacks;

namespace SydaRio.FdtContainer.DbAdapter
{
    /// <summary>
    /// One keyed data set of a DTM. Data loaded from the database is read through the reader the
    /// data manager sets, on first use.
    /// </summary>
    public class DTMInstanceDataRecord : IDTMInstanceDataRecord
    {
        private DtmInstanceDataReader _dataReader;
        private byte[] _data;
        private bool _loaded;
        private bool _dirty;

        internal DTMInstanceDataRecord(string key)
        {
            Key = key;
        }

        public string Key { get; private set; }

        public string Descriptor { get; private set; }

        public byte[] ReadData()
        {
            // With no reader set, nothing is marked loaded, so a reader installed later still runs
            // on the next call; until then the result is whatever WriteData stored, or null.
            if (!_loaded && _dataReader != null)
            {
                _data = _dataReader();
                // Set even when the reader returns null, so a null result is cached and not
                // retried.
                _loaded = true;
            }
            // Returns the held array itself, so a caller changing its contents does not make
            // IsDirty report true.
            return _data;
        }

        public void WriteData(byte[] data)
        {
            _data = data;
            // Marking the data loaded stops a later ReadData from replacing the written bytes with
            // the reader's stored ones.
            _loaded = true;
            _dirty = true;
        }

        internal void InternalSetDescriptor(string descriptor)
        {
            Descriptor = descriptor;
        }

        internal void InternalSetDataReader(DtmInstanceDataReader dataReader)
        {
            _dataReader = dataReader;
        }

        internal byte[] InternalReadDataToSave()
        {
            return ReadData();
        }

        internal void InternalLoadDataForSaveAs()
        {
            ReadData();
        }

        internal bool IsDirty()
        {
            return _dirty;
        }

        internal void InternalClearDirty()
        {
            _dirty = false;
        }
    }
}
