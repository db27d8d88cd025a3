/*
 * Decodes a 9-byte download recovery record: a flag at offset 0, then two 32-bit counts at offsets
 * 1–4 and 5–8. Each count is stored most significant byte first and reversed before conversion.
 */
using System;

namespace Fdt.NI.Communication
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DownloadRecovery
    {
        readonly byte[] m_buffer;
       

        /// <summary>
        /// A buffer shorter than 9 bytes throws. The array is stored by reference, so later writes
        /// to it show in OriginalBuffer but not in the parsed fields.
        /// </summary>
        public DownloadRecovery(byte[] buffer)
        {
            m_buffer = buffer;

            int offset = 0;

            // ToBoolean treats any nonzero byte as true, so 0x01 and 0xFF both read as
            // recoverable.
            m_downloadRecoverable = BitConverter.ToBoolean(buffer, offset);
            offset++;

            // Bytes 00 00 10 00 at offsets 1–4 give 4096 on a little-endian machine.
            byte[] temp = new byte[4];
            temp[0] = buffer[offset + 3];
            temp[1] = buffer[offset + 2];
            temp[2] = buffer[offset + 1];
            temp[3] = buffer[offset];

            m_bytesReceived = BitConverter.ToUInt32(temp, 0);

            offset += 4;

            temp[0] = buffer[offset + 3];
            temp[1] = buffer[offset + 2];
            temp[2] = buffer[offset + 1];
            temp[3] = buffer[offset];

            m_failedDomain = BitConverter.ToUInt32(temp, 0);
        
        }
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Original buffer")]
        public byte[] OriginalBuffer { get { return m_buffer; } set { } }


        public readonly bool m_downloadRecoverable;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Download Recoverable")]
        public bool DownloadRecoverable { get { return m_downloadRecoverable; } }


        public readonly UInt32 m_bytesReceived;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("BytesReceived")]
        public uint BytesReceived { get { return m_bytesReceived; } }
        public readonly  UInt32 m_failedDomain;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("FailedDomain")]
        public uint FailedDomain { get { return m_failedDomain; } }
    }
}
