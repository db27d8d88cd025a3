/*
 * Decodes a 44-byte domain header into two 16-bit numbers, two revision bytes and six byte runs
 * rendered as hyphenated hex strings. Fields are read at fixed offsets in one pass. Each 16-bit
 * value is stored most significant byte first and is swapped before conversion. The constructor
 * holds all of the parsing, and the properties only return the readonly results for display under
 * the General category.
 */
using System;

namespace Fdt.NI.Communication
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DomainHeader
    {
        readonly byte[] m_buffer;
        /// <summary>
        /// Uses these offsets: 0–1 version, 2–3 size, 4–9 manufacturer, 10–13 family, 14–17 type,
        /// 18 device revision, 19 DD revision, 20–27 software revision, 28–35 software name, 36–43
        /// domain name. A buffer with fewer than 44 bytes throws, and bytes past offset 43 are
        /// ignored.
        /// </summary>
        public DomainHeader(byte[] buffer)
        {
            m_buffer = buffer;

            int offset = 0;

            byte[] temp = new byte[2];
            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];

            m_Header_Version_Number = BitConverter.ToUInt16(temp, 0);

            offset += 2;

            // The header size read here does not steer parsing: every later field sits at a fixed
            // offset whatever value this holds.
            temp = new byte[2];
            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];

            m_Header_Size = BitConverter.ToUInt16(temp, 0);

          
            offset += 2;

            // Six bytes become a string such as 00-11-22-33-44-55, 17 characters long; n bytes
            // always give 3n minus 1 characters.
            m_Manufacturer_Id = BitConverter.ToString(buffer, offset, 6);
            offset += 6;

            m_Device_Family = BitConverter.ToString(buffer, offset, 4);
            offset += 4;

            m_Device_Type = BitConverter.ToString(buffer, offset, 4);
            offset += 4;

            // The device and DD revisions are single raw bytes, so they stay numbers rather than
            // hex strings.
            m_Device_Revision = buffer[offset];
            offset++;

            m_DD_Revision = buffer[offset];
            offset++;

            // The software revision, software name and domain name are hex renderings of the raw
            // bytes, not decoded characters, so any comparison between them is a string
            // comparison.
            m_Software_Revision =  BitConverter.ToString(buffer, offset, 8);
            offset += 8;

            m_Software_Name =  BitConverter.ToString(buffer, offset, 8);
            offset += 8;

            m_Domain_Name =  BitConverter.ToString(buffer, offset, 8);
        }

        [System.ComponentModel.Description("Original buffer")]
        [System.ComponentModel.Category("General")]
        public byte[] OriginalBuffer { get { return m_buffer; } set { } }
        
        public readonly ushort m_Header_Version_Number;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Header Version Number")]
        public ushort Header_Version_Number { get { return m_Header_Version_Number; } }


        public readonly ushort m_Header_Size;
        [System.ComponentModel.Description("Header Size")]
        [System.ComponentModel.Category("General")]
        public ushort Header_Size { get { return m_Header_Size; } }

        
        public readonly string m_Manufacturer_Id;
        [System.ComponentModel.Description("Manufacturer Id")]
        [System.ComponentModel.Category("General")]
        public string Manufacturer_Id { get { return m_Manufacturer_Id; } }


        public readonly string m_Device_Family;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Device family")]
        public string DeviceFamily { get { return m_Device_Family; } }


        public readonly string m_Device_Type;
        [System.ComponentModel.Description("Device type")]
        [System.ComponentModel.Category("General")]
        public string DeviceType { get { return m_Device_Type; } }

        public readonly Byte m_Device_Revision;
        [System.ComponentModel.Description("Device revision")]
        [System.ComponentModel.Category("General")]
        public Byte DeviceRevision { get { return m_Device_Revision; } }

        public readonly Byte m_DD_Revision;
       
        [System.ComponentModel.Description("DD revision")]
        [System.ComponentModel.Category("General")]
        public Byte DDRevision { get { return m_DD_Revision; } }
        public readonly string m_Software_Revision;
       
        [System.ComponentModel.Description("Software Revision")]
        [System.ComponentModel.Category("General")]
        public string SoftwareRevision { get { return m_Software_Revision; } }
       

        public readonly string m_Software_Name;
      
        [System.ComponentModel.Description("Software Name")]
        [System.ComponentModel.Category("General")]
        public string SoftwareName { get { return m_Software_Name; } }

        public readonly string m_Domain_Name;
     
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Domain name")]
        public string DomainName { get { return m_Domain_Name; } }
    }
}
