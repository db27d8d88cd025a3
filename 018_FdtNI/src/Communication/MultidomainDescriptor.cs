/*
 * Decodes a 36-byte multidomain descriptor. It holds three code bytes, four byte runs rendered as
 * hyphenated hex strings, two 16-bit revisions, and two 32-bit values giving where the domain
 * descriptors start and how many there are. Integers are stored most significant byte first and
 * reversed into a scratch array before BitConverter reads them. Everything is parsed once in the
 * constructor, and the properties return readonly fields. The parameterless constructor leaves
 * numbers at zero and the strings and buffer null.
 */
using System;

namespace Fdt.NI.Communication
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MultidomainDescriptor
    {
        readonly byte[] m_buffer;
       

        public MultidomainDescriptor() { }

        /// <summary>
        /// Uses these offsets: 0 command, 1 error code, 2 additional code, 3–5 reserved, 6–11
        /// manufacturer ID, 12–15 family, 16–23 instance, 24–25 hardware revision, 26–27 software
        /// revision, 28–31 starting index, 32–35 count. A buffer under 36 bytes throws.
        /// </summary>
        public MultidomainDescriptor(byte[] buffer)
        {
            m_buffer = buffer;

            int offset = 0;

            m_command = buffer[offset];
            offset++;

            m_error_Code = buffer[offset];
            offset++;

            m_additional_Code = buffer[offset];
            offset++;

            // Even the reserved bytes are kept, as text such as 00-00-00, so a display shows them
            // exactly as received.
            m_reserved = BitConverter.ToString(buffer, offset,3);
                offset+= 3;

            m_multidomain_Mfg_Id =  BitConverter.ToString(buffer, offset, 6);
            offset += 6;

            m_multidomain_Family = BitConverter.ToString(buffer, offset, 4);
            offset+= 4;


            // The instance is eight bytes rendered as hex text, 23 characters long, not a number.
            m_instance = BitConverter.ToString(buffer, offset, 8);
            offset += 8;


            // Unlike the software revision in DomainHeader, both revisions here are numbers: bytes
            // 0x00 0x05 give 5 on a little-endian machine.
            byte[] temp = new byte[2];
            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];

            m_hardware_Revision = BitConverter.ToUInt16(temp,0);
            offset+= 2;

            temp = new byte[2];
            temp[0] = buffer[offset + 1];
            temp[1] = buffer[offset];

            m_software_Revision = BitConverter.ToUInt16(temp, 0);
            offset += 2;
            
            // A fresh 4-byte array replaces the 2-byte one and is then reused for the count, since
            // each read overwrites all four slots.
            temp = new byte[4];
            temp[0] = buffer[offset + 3];
            temp[1] = buffer[offset + 2];
            temp[2] = buffer[offset + 1];
            temp[3] = buffer[offset];

            m_domainDescriptor_Starting_Index = BitConverter.ToUInt32(temp, 0);
            
            offset += 4;

            temp[0] = buffer[offset + 3];
            temp[1] = buffer[offset + 2];
            temp[2] = buffer[offset + 1];
            temp[3] = buffer[offset];

            // The starting index and the count are only stored; no domain descriptors are read
            // from the buffer here.
            m_number_of_DomainDescriptors = BitConverter.ToUInt32(temp, 0);

        }

        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Original buffer")]
        public byte[] OriginalBuffer { get { return m_buffer; } set { } }
        /// <summary>
        /// Public readonly fields sit beside each property, so callers can read either one; only
        /// the properties carry display attributes.
        /// </summary>
        public readonly byte m_command;
        [System.ComponentModel.Description("Command")]
        [System.ComponentModel.Category("General")]
        public Byte Command { get { return m_command; } }
        
        public readonly byte m_error_Code;
        [System.ComponentModel.Description("Error Code")]
        [System.ComponentModel.Category("General")]
        public Byte Error_Code { get { return m_error_Code; } }
        
        public readonly byte m_additional_Code;
        [System.ComponentModel.Description("Additional code")]
        [System.ComponentModel.Category("General")]
        public Byte Additional_Code { get { return m_additional_Code; } }
        
        public readonly string m_reserved;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Reserved")]
        public string Reserved { get { return m_reserved; } }
       
        public readonly string m_multidomain_Mfg_Id;
        [System.ComponentModel.Description("Multidomain_Mfg_Id")]
        [System.ComponentModel.Category("General")]
        public string Multidomain_Mfg_Id{ get { return m_multidomain_Mfg_Id; } }
        
        public readonly string m_multidomain_Family;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Multidomain_Family")]
        public string Multidomain_Family { get { return m_multidomain_Family; } }
        
        
        public readonly string m_instance;
     
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Instance")]
        public string Instance { get { return m_instance; } }
        
        public readonly ushort m_hardware_Revision;
        [System.ComponentModel.Description("Hardware_Revision")]
        [System.ComponentModel.Category("General")]
        public ushort Hardware_Revision { get { return m_hardware_Revision; } }
      
        public readonly ushort m_software_Revision;
    
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Software_Revision")]
        public ushort Software_Revision { get { return m_software_Revision; } }
        
        public readonly uint m_domainDescriptor_Starting_Index;
        [System.ComponentModel.Description("DomainDescriptor_Starting_Index")]
        [System.ComponentModel.Category("General")]
        public uint DomainDescriptor_Starting_Index { get { return m_domainDescriptor_Starting_Index; } }
        
        public readonly uint m_number_of_DomainDescriptors;
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Number_of_DomainDescriptors")]
        public uint Number_of_DomainDescriptors { get { return m_number_of_DomainDescriptors; } }
    }
}
