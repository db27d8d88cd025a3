/*
 * Parses an 8-byte block into download settings: single bytes at offsets 0 to 3, then two 16-bit
 * values at offsets 4–5 and 6–7 stored most significant byte first. All parsing happens once, in
 * the constructor, which fills readonly fields. The properties only return those fields, and their
 * Category and Description attributes label each one for display in a property grid.
 */
using System;

namespace Fdt.NI.Communication
{
    /// <summary>
    /// ComVisible(false) keeps this class out of COM type exposure even when the assembly itself is
    /// COM-visible.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DWNLDProperty
    {
        readonly byte[] m_buffer;
     
        /// <summary>
        /// The buffer must be non-null and hold at least 8 bytes; a shorter one throws
        /// IndexOutOfRangeException at the first byte past its end. Extra bytes are ignored, and
        /// the array is kept by reference, not copied.
        /// </summary>
        public DWNLDProperty(byte[] buffer)
        {
            m_buffer = buffer;

            int offset = 0;

            m_downloadClass = buffer[offset];
            offset++;

            m_write_Rsp_Returned_For_ACTIVATE = buffer[offset];
            offset++;

            m_write_Rsp_Returned_For_PREPARE = buffer[offset];
            offset++;

            m_reserved = buffer[offset];
            offset++;

            // The two bytes are swapped before BitConverter reads them, so a little-endian machine
            // gets the big-endian value: bytes 0x01 0x2C at offsets 4 and 5 give 0x012C, which is
            // 300.
            byte[] temp = new byte[2];
            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];

            m_readyForDwnld_Delay_Secs = BitConverter.ToUInt16(temp, 0);
          
            offset += 2;

            // The scratch array is reused, and both slots are overwritten here, so nothing from
            // the first value carries into the second.
            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];

            m_activation_Delay_Secs = BitConverter.ToUInt16(temp, 0);
        }
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Original buffer")]
        public byte[] OriginalBuffer { get { return m_buffer; } set { } }
        public readonly byte m_downloadClass;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Download Class")]
        public Byte DownloadClass { get { return m_downloadClass; } }

     
        public readonly byte m_write_Rsp_Returned_For_ACTIVATE;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Write Respnse Returned For ACTIVATE")]
        public Byte Write_Rsp_Returned_For_ACTIVATE { get { return m_write_Rsp_Returned_For_ACTIVATE; } }


        public readonly byte m_write_Rsp_Returned_For_PREPARE;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Write Response Returned For PREPARE")]
        public Byte Write_Rsp_Returned_For_PREPARE { get { return m_write_Rsp_Returned_For_PREPARE; } }

        public readonly byte m_reserved;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Reserved")]
        public Byte Reserved { get { return m_reserved; } }

        public readonly ushort m_readyForDwnld_Delay_Secs;
       
        [System.ComponentModel.Description("ReadyForDwnld Delay Secs")]
        [System.ComponentModel.Category("General")]
        public ushort ReadyForDwnld_Delay_Secs { get { return m_readyForDwnld_Delay_Secs; } }

        public readonly ushort m_activation_Delay_Secs;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Activation Delay Secs")]
        public ushort Activation_Delay_Secs { get { return m_activation_Delay_Secs; } }
    }
}
