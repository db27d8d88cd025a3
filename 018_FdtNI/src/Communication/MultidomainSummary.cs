/*
 * Decodes a 12-byte multidomain summary: a concurrency flag, a state byte, a 16-bit reserved
 * value, and two 32-bit values giving where the multidomain descriptors start and how many there
 * are. Multi-byte values are stored most significant byte first and reversed before BitConverter
 * reads them, which gives the big-endian value on a little-endian machine. Parsing happens once in
 * the constructor, and the properties return the readonly fields.
 */
using System;

namespace Fdt.NI.Communication
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MultidomainSummary
    {
        readonly byte[] m_buffer;
        /// <summary>
        /// The highest byte read is at index 11, so the buffer must hold at least 12 bytes or parsing
        /// throws.
        /// </summary>
        public MultidomainSummary(byte[] buffer)
        {
            m_buffer = buffer;

            int offset = 0;

            // Any nonzero byte at offset 0 counts as a concurrent download.
            m_ConcurrentDownload = BitConverter.ToBoolean(buffer,offset);
            offset++;

            m_state = buffer[offset];
            offset++;

            byte[] temp = new byte[2];
            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];

            m_reserved = BitConverter.ToUInt16(temp, 0);
                   
           offset += 2;

           // A new 4-byte array replaces the 2-byte one and is reused for the count: bytes 00 00
           // 00 03 at offsets 8–11 give 3.
           temp = new byte[4];
           temp[0] = buffer[offset + 3];
           temp[1] = buffer[offset + 2];
           temp[2] = buffer[offset + 1];
           temp[3] = buffer[offset];

           m_multiDomainDescriptor_starting_index=  BitConverter.ToUInt32(temp,0);

            offset += 4;

            temp[0] = buffer[offset + 3];
            temp[1] = buffer[offset + 2];
            temp[2] = buffer[offset + 1];
            temp[3] = buffer[offset];

            m_number_of_multiDomainDescriptors = BitConverter.ToUInt32(temp, 0);
        }


        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Original buffer")]
        public byte[] OriginalBuffer { get { return m_buffer; } set { } }
        /// <summary>
        /// These public readonly fields duplicate the properties; only the properties carry
        /// Category and Description for display.
        /// </summary>
        public readonly bool m_ConcurrentDownload;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Concurrent Download")]
        public bool ConcurrentDownload { get { return m_ConcurrentDownload; } }

        public readonly byte m_state;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("State")]
        public byte State { get { return m_state; } }

        /// <summary>
        /// The reserved bytes are decoded into a number and exposed, not skipped.
        /// </summary>
        public readonly UInt16  m_reserved;
        [System.ComponentModel.Description("Reserved")]
        [System.ComponentModel.Category("General")]
        public ushort Reserved { get { return m_reserved; } }


        public readonly UInt32 m_multiDomainDescriptor_starting_index;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("MultiDomainDescriptor_Starting_Index")]
        public uint MultiDomainDescriptor_Starting_Index { get { return m_multiDomainDescriptor_starting_index; } }

        public readonly UInt32 m_number_of_multiDomainDescriptors;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Number_of_multiDomainDescriptors")]
        public uint Number_of_multiDomainDescriptors { get { return m_number_of_multiDomainDescriptors; } }
    }
}
