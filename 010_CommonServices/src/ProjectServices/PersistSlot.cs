namespace CommonServices.ProjectServices
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    #region IPersistentDataSlot

    /// <summary>
    /// This interface must be implemented by any object that wishes to 
    /// participate in the Persister.
    /// </summary>
    public interface IPersistentDataSlot : UCOMIStream, ISerializable
    {
        /// <summary>
        /// Represents the persisted stream of data.
        /// </summary>
        System.Array StreamData { get; set; }

        /// <summary>
        /// Represents the persisted stream of data.
		/// Same as StreamData but easier to access.
        /// </summary>
        byte[] BinaryStream { get; set; }

        /// <summary>
        /// Dirty state belongs to the attached IPersistentData; with none attached it is always
        /// false.
        /// </summary>
        bool IsDirty { get; set; }

        /// <summary>
        /// Byte length of the current buffer, read without triggering a save from the attached
        /// data.
        /// </summary>
        long Lenght { get; }

        IPersistentData PersistentData { get; set; }
    }

    #endregion

    /// <summary>
    /// This class implements the UCOMIStream interface required for OLE storing
    /// in compound files.  It is also Serializable to it can be included in an xml manifest
    /// for the owning project.
    /// </summary>
    [Serializable]
    public class PersistSlot : IPersistentDataSlot
    {
        #region Interface IPersistentDataSlot

        /// <summary>
        /// Data held by the stream
        /// </summary>
        [NonSerialized()]
        System.IO.MemoryStream m_dataStream;

        /// <summary>
        /// If we are registered with a class that understands this slot, 
        /// use that class to write itself back to the PersistSlot.
        /// </summary>
        [NonSerialized()]
        IPersistentData m_PersistData;

        /// <summary>
        /// Default contructor
        /// </summary>
        public PersistSlot()
        {
            // Constructor overloads all leave a stream in place, since StreamData and the stream
            // methods use it without a null check.
            m_dataStream = new MemoryStream();
        }

        /// <summary>
        /// Wraps the given stream itself rather than copying it; the caller should not reuse it.
        /// </summary>
        public PersistSlot(MemoryStream stream)
        {
            m_dataStream = stream;
        }

        /// <summary>
        /// Serializable Constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        internal PersistSlot(
            SerializationInfo info,
            StreamingContext context)
            : this()
        {
            // Take our saved memory stream.
            StreamData = (Array)info.GetValue("Data", typeof(System.Array));
        }

        #endregion

        #region Members

        /// <summary>
        /// Access to the underlying data stream.
        /// If we have a persistentdata object which belongs to this slot and had
        /// its data changed, write ourselves back to the datastream.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Array StreamData
        {
            // When the attached data is dirty, the buffer is emptied and rebuilt by its Save
            // before being read.
            get
            {
                // If we have a registered PersistentData owner who
                // wants to be dirtied from the last  usage, do so:
                if (m_PersistData != null && m_PersistData.IsDirty)
                {
                    // Seek and truncate first so Save writes from offset 0 with no old bytes left
                    // after.
                    m_dataStream.Seek(0, System.IO.SeekOrigin.Begin);
                    m_dataStream.SetLength(0);
                    m_PersistData.Save(this, true);
                }

                // In either situation, reset the current position of the stream
                // to the beginning of the data each time data is obtained.
                m_dataStream.Seek(0, System.IO.SeekOrigin.Begin);

                // Return the entire array of bytes as an unsigned byte masked array.
                return m_dataStream.ToArray();
            }
            // Replaces the whole buffer: the old bytes are dropped before the array is written.
            set
            {
                m_dataStream.Seek(0, System.IO.SeekOrigin.Begin);
                m_dataStream.SetLength(0);

                // Save the array byte by byte:
                foreach (byte b in value)
                    m_dataStream.WriteByte(b);

                // Rewinds so the next Read starts at the first byte.
                m_dataStream.Seek(0, System.IO.SeekOrigin.Begin);
            }
        }

        /// <summary>
        /// Represents the persisted stream of data.
        /// Same as StreamData but easier to access.
        /// </summary>
        public byte[] BinaryStream
        {
            // The cast holds because the getter always returns a byte[] from MemoryStream.ToArray.
            get { return (byte[]) StreamData; }
            set { StreamData = value; }
        }

        #endregion

        #region UCOMIStream Implementation

        /// <summary>
        /// Nothing is buffered, so commit and revert have nothing to do.
        /// </summary>
        public void Commit(int grfCommitFlags)
        {
            //  No transacted storages, so WRITE LEVEL
            // is the previous state (ignored)
        }

        /// <summary>
        /// WriteTo copies the whole buffer regardless of position; the clone's position is at its
        /// end.
        /// </summary>
        public void Clone(out System.Runtime.InteropServices.UCOMIStream ppstm)
        {
            MemoryStream copyData = new MemoryStream();
            m_dataStream.WriteTo(copyData);
            ppstm = new PersistSlot(copyData);
        }

        public void LockRegion(long libOffset, long cb, int dwLockType)
        {
            // None of these stupid types with Connected Storage files.
            throw new NotImplementedException("UCOMIStream: LockRegion");
        }

        /// <summary>
        /// dwOrigin 1 is current, 2 is end; any other value seeks from the beginning.
        /// </summary>
        public void Seek(long dlibMove, int dwOrigin, System.IntPtr plibNewPosition)
        {
            long pos = 0;

            if (m_dataStream.CanSeek)
            {
                SeekOrigin seekorigin = SeekOrigin.Begin;
                switch (dwOrigin)
                {
                    case 1: seekorigin = SeekOrigin.Current; break;
                    case 2: seekorigin = SeekOrigin.End; break;
                }

                pos = m_dataStream.Seek(dlibMove, seekorigin);
            }

            // If the caller expects to know, tell her.
            if (plibNewPosition != IntPtr.Zero)
            {
                // The new position is written as a 64-bit value, as the COM signature requires.
                Marshal.WriteInt64(plibNewPosition, pos);
            }
        }

        /// <summary>
        /// Reads up to cb bytes from the current position and writes only the bytes actually
        /// read.
        /// </summary>
        public void CopyTo(UCOMIStream pstm, long cb,
            IntPtr pcbRead, IntPtr pcbWritten)
        {
            Byte[] buffer = new byte[cb];
            // cb is cast to int, so counts above int.MaxValue overflow.
            long start = m_dataStream.Position;
            Read(buffer, (int)cb, pcbRead);
            pstm.Write(buffer, (int)(m_dataStream.Position - start), pcbWritten);
        }

        public void Revert()
        {
            // No transacted finality.
        }

        /// <summary>
        /// Writes at the current position and always reports the full cb as written.
        /// </summary>
        public void Write(byte[] pv, int cb, IntPtr pcbWritten)
        {
            m_dataStream.Write(pv, 0, cb);
            if (pcbWritten != IntPtr.Zero)
                Marshal.WriteInt32(pcbWritten, cb);
        }

        public void UnlockRegion(long libOffset, long cb, int dwLockType)
        {
            // We've no multi-access to the data.
            throw new NotImplementedException("UCOMIStream: UnlockRegion");
        }

        public void SetSize(long libNewSize)
        {
            m_dataStream.SetLength(libNewSize);;
        }

        /// <summary>
        /// Bytes read may be fewer than cb at the end of the stream.
        /// </summary>
        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            // Did caller expect to hear back about # bytes read?
            if (pcbRead != IntPtr.Zero)
                Marshal.WriteInt32(pcbRead, m_dataStream.Read(pv, 0, cb));
            else
                m_dataStream.Read(pv, 0, cb);
        }

        public void Stat(out System.Runtime.InteropServices.STATSTG pstatstg, int grfStatFlag)
        {
            // Times are set to now on every call; ctime is left zero.
            pstatstg = new STATSTG();

            // The DateTime must be converted to FILETIME first before conversion to unsigned int.
            // See: http://msdn.microsoft.com/en-us/library/system.datetime.tofiletime.aspx#Y333
            long fileTime = DateTime.Now.ToFileTime();

            // The name is filled only for the default flag, as callers passing no-name do not
            // expect one.
            if (grfStatFlag == (int)STATFLAG.STATFLAG_DEFAULT)
                pstatstg.pwcsName = "Storage";
            pstatstg.cbSize = m_dataStream.Length;
            pstatstg.type = (int)STGTY.STGTY_STREAM;
            pstatstg.grfMode = (int)STGM.STGM_READWRITE;
            pstatstg.grfLocksSupported = (int)LOCKTYPE.LOCK_WRITE;

            // Splits the 64-bit FILETIME into high and low 32-bit halves.
            pstatstg.mtime.dwHighDateTime = (int)(fileTime >> 32);
            pstatstg.mtime.dwLowDateTime = (int)(fileTime & 0xFFFFFFFF);

            pstatstg.atime = pstatstg.mtime;
        }

        #endregion


        /// <summary>
        /// Slot is dirty.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsDirty
        {
            set 
            {
                if (this.PersistentData == null)
                    return;
                this.PersistentData.IsDirty = value; 
            }

            // That this slot is dirty is dependent on the data object it holds.
            get 
            {
                if (this.PersistentData == null)
                    return false;
                return this.PersistentData.IsDirty;  
            }
        }

		/// <summary>
		/// Returns lenght of binary stream
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public long Lenght 
		{
			get { return m_dataStream.Length; }
		}

        /// <summary>
        /// PersistentData object for this slot.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IPersistentData PersistentData
        {
            set 
            {
                m_PersistData = value; 
            }
            get 
            {
                return m_PersistData; 
            }
        }


        /// <summary>
        /// If binary serialization is being used, then serialize the stream data.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(
            SerializationInfo info,
            StreamingContext context)
        {
            // Add our memory stream as a byte array.
            info.AddValue("Data", this.StreamData);
        }
    }
}
