/*
 * Decodes a 24-byte domain descriptor into a command byte, a state byte, a 16-bit error code,
 * three 32-bit indexes and an 8-byte name. Multi-byte integers arrive most significant byte first
 * and are reversed into a scratch array before BitConverter reads them. The constructor does all
 * the work and the properties return the readonly results. The parameterless constructor leaves
 * every number at zero and the strings and buffer null.
 */
using System;

namespace Fdt.NI.Communication
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DomainDescriptor
    {
        readonly byte[] m_buffer;
        
        /// <summary>
        /// Builds an instance with no buffer: numeric fields are zero, and DomainName and
        /// OriginalBuffer are null.
        /// </summary>
        public DomainDescriptor() { }

        /// <summary>
        /// Reads these offsets: 0 command, 1 state, 2–3 error code, 4–7, 8–11 and 12–15 the three
        /// indexes, 16–23 the name. A buffer shorter than 24 bytes throws.
        /// </summary>
        public DomainDescriptor(byte[] buffer)
        {
            m_buffer = buffer;

            int offset = 0;

            m_Command = buffer[offset];
            offset++;

            m_State = buffer[offset];
            offset++;

            byte[] temp = new byte[2];
            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];

            m_ErrorCode = BitConverter.ToUInt16(temp, 0);

            offset += 2;

            // Reversing four bytes yields the big-endian value on a little-endian machine, so 00
            // 00 01 02 becomes 258. The same array is reused for the next two indexes, and each
            // read overwrites all four slots.
            temp = new byte[4];
            temp[0] = buffer[offset + 3];
            temp[1] = buffer[offset + 2];
            temp[2] = buffer[offset + 1];
            temp[3] = buffer[offset];

            m_Download_Domain_Index = BitConverter.ToUInt32(temp, 0);

            offset += 4;

            temp[0] = buffer[offset + 3];
            temp[1] = buffer[offset + 2];
            temp[2] = buffer[offset + 1];
            temp[3] = buffer[offset];

            m_Download_Domain_Header_Index = BitConverter.ToUInt32(temp, 0);

            offset += 4;

            temp[0] = buffer[offset + 3];
            temp[1] = buffer[offset + 2];
            temp[2] = buffer[offset + 1];
            temp[3] = buffer[offset];

            m_Activated_Domain_Header_Index = BitConverter.ToUInt32(temp, 0);

            offset += 4;

            // BitConverter.ToString gives hyphen-joined hex pairs, not text: bytes 0x41 0x42
            // become 41-42, and 8 bytes always give a 23-character string.
            m_Domain_Name = BitConverter.ToString(buffer, offset, 8);
        }
        [System.ComponentModel.Description("Original buffer")]
        [System.ComponentModel.Category("General")]
        public byte[] OriginalBuffer { get { return m_buffer; } set { } }
        public readonly byte m_Command;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Command")]
        public byte Command { get { return m_Command; } }
        public readonly byte m_State;
        [System.ComponentModel.Description("State")]
        [System.ComponentModel.Category("General")]
        public byte State { get { return m_State; } }

        public readonly ushort m_ErrorCode;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("ErrorCode")]
        public ushort ErrorCode { get { return m_ErrorCode; } }

        public readonly UInt32 m_Download_Domain_Index;
        /// <summary>
        /// The property name differs from its field; it returns the index read from offsets 4–7.
        /// </summary>
        [System.ComponentModel.Description("DownloanDomainIndex")]
        [System.ComponentModel.Category("General")]
        public UInt32 DownloanDomainIndex { get { return m_Download_Domain_Index; } }

      
        public readonly UInt32 m_Download_Domain_Header_Index;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("DownloadDomainHeaderIndex")]
        public UInt32 DownloadDomainHeaderIndex { get { return m_Download_Domain_Header_Index; } }

       
        public readonly UInt32 m_Activated_Domain_Header_Index;
        [System.ComponentModel.Description("ActivatedDomainHeaderIndex")]
        [System.ComponentModel.Category("General")]
        public UInt32 ActivatedDomainHeaderIndex { get { return m_Activated_Domain_Header_Index; } }

        public readonly string m_Domain_Name;
        [System.ComponentModel.Description("DomainName")]
        [System.ComponentModel.Category("General")]
        public string DomainName { get { return m_Domain_Name; } }
    }
}
