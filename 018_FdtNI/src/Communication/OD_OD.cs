/*
 * Decodes a raw object-dictionary description buffer into read-only fields and exposes them as
 * categorized properties for a property grid. The constructor moves one running offset through the
 * buffer. It reads two-byte values high byte first and four-byte values as two such words, with
 * the first word as the low half. The longform flag decides whether the local addresses and the
 * dynamic-list entries are read; in short form those fields stay zero. Failures are caught inside
 * the constructor, so a short or null buffer leaves the fields after the failing read at their
 * defaults instead of throwing.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics;

namespace Fdt.NI.Communication
{
	[ComVisible(false)]
	public class OD_OD
	{
        /// <summary>
        /// Holds the array passed to the constructor itself, not a copy, so later changes by the
        /// caller show through OriginalBuffer.
        /// </summary>
        private readonly byte[] m_buffer=null;
		//Of type Unsigned16
		public  readonly ushort m_NumericIdentifier;
		//Of type Boolean
		public  readonly bool m_ROMRAM_Flag;
		//Of type Unsigned8
		public  readonly byte m_NameLength;
		//Of type Boolean
		public  readonly bool m_AccessProtectionSupported;
		//Of type Integer8
		public readonly short m_VersionOD;
		//Of type Unsigned32
		public  readonly uint m_LocalAddress_OD_ODES;
		//Of type Unsigned16
		public  readonly ushort m_ST_OD_Length;
		//Of type Unsigned32
		public readonly uint m_LocalAddress_ST_OD;
		//Of type Unsigned16
		public readonly ushort m_FirstIndex_S_OD;
		//Of type Integer16
		public  readonly short m_S_OD_Length;
		//Of type Unsigned32
		public  readonly uint m_LocalAddress_S_OD;
		//Of type Unsigned16
		public  readonly ushort m_FirstIndex_DV_OD;
		//Of type Integer16
		public readonly short m_DV_OD_Length;
		//Of type Unsigned32
		public  readonly uint m_LocalAddress_DV_OD;
		//Of type Unsigned16
		public readonly ushort m_FirstIndex_DP_OD;
		//of type integer16
		public readonly short m_DP_OD_Length;
		//of type unsigned32
		public  readonly uint m_LocalAddress_DP_OD;
		
		/// <summary>
		/// In long form the last read ends at byte 42, so the buffer needs 43 bytes; in short form
		/// only the header and the S-OD pair are read, ending at byte 14.
		/// </summary>
		public OD_OD(byte[] buffer, bool longform)
		{
			m_buffer=buffer;
			try
			{
				int index = 0;
				if (!longform && buffer[0] == 0x0f && buffer[1] == 0x15)
				{
					index = 2;
				}
				// Reading starts at offset 2 in both forms; bytes 0 and 1 go into no field.
				index=2;
				// Swapping the pair before BitConverter makes the first byte the high byte on a
				// little-endian host: bytes 0x01, 0x02 give 0x0102 = 258. Every two-byte field
				// below uses this pattern.
				m_NumericIdentifier = System.BitConverter.ToUInt16(new byte[] {buffer[index + 1], buffer[index]}, 0);
				index += 2;
				// ToBoolean consumes one byte, at offset 4, and treats any nonzero value as true.
				m_ROMRAM_Flag = System.BitConverter.ToBoolean(buffer, index);
				index++;
				m_NameLength = buffer[index];
				index++;
				m_AccessProtectionSupported = System.BitConverter.ToBoolean(buffer, index);
				index++;				
				// Reads bytes 7 and 8 but does not advance the offset; each following step adds
				// its own amount from offset 7.
				m_VersionOD = System.BitConverter.ToInt16(new byte[] {buffer[index + 1], buffer[index]}, 0);
				if (longform)
				{
					index += 2;
					// The bytes become two high-byte-first words, with the first word as the low
					// half: bytes 12 34 56 78 hex give 0x56781234 on a little-endian host. Every
					// four-byte address here uses this order.
					m_LocalAddress_OD_ODES = System.BitConverter.ToUInt32(new byte[] {buffer[index + 1], buffer[index], buffer[index + 3], buffer[index + 2]}, 0);
					index += 4;
					m_ST_OD_Length = System.BitConverter.ToUInt16(new byte[] {buffer[index + 1], buffer[index]}, 0);
					index += 2;
					m_LocalAddress_ST_OD = System.BitConverter.ToUInt32(new byte[] {buffer[index + 1], buffer[index], buffer[index + 3], buffer[index + 2]}, 0);
				}
				// In long form this steps from 15 to 19, past LocalAddress_ST_OD; in short form it
				// steps from 7 to 11. FirstIndex_S_OD is therefore read from bytes 19–20 or 11–12.
				index += 4;
				m_FirstIndex_S_OD = System.BitConverter.ToUInt16(new byte[] {buffer[index + 1], buffer[index]}, 0);
				index += 2;
				// Signed, so a high byte of 0x80 or more yields a negative length.
				m_S_OD_Length = System.BitConverter.ToInt16(new byte[] {buffer[index + 1], buffer[index]}, 0);
				if (longform)
				{
					index += 2;
					// Long form only: the S-OD address sits at 23–26, the DV-OD entries at 27–34
					// and the DP-OD entries at 35–42.
					m_LocalAddress_S_OD = (uint)System.BitConverter.ToUInt32(new byte[] {buffer[index + 1], buffer[index], buffer[index + 3], buffer[index + 2]}, 0);
					index += 4;
					m_FirstIndex_DV_OD = System.BitConverter.ToUInt16(new byte[] {buffer[index + 1], buffer[index]}, 0);
					index += 2;
					m_DV_OD_Length = System.BitConverter.ToInt16(new byte[] {buffer[index + 1], buffer[index]}, 0);
					index += 2;
					m_LocalAddress_DV_OD = (uint)System.BitConverter.ToUInt32(new byte[] {buffer[index + 1], buffer[index], buffer[index + 3], buffer[index + 2]}, 0);
					index += 4;
					m_FirstIndex_DP_OD = System.BitConverter.ToUInt16(new byte[] {buffer[index + 1], buffer[index]}, 0);
					index += 2;
					m_DP_OD_Length = System.BitConverter.ToInt16(new byte[] {buffer[index + 1], buffer[index]}, 0);
					index += 2;
					m_LocalAddress_DP_OD = System.BitConverter.ToUInt32(new byte[] {buffer[index + 1], buffer[index], buffer[index + 3], buffer[index + 2]}, 0);
					index += 4;
				}
			}
			catch(System.ArgumentOutOfRangeException)
			{
			}
			catch(Exception ex)
			{
				// A null buffer, or an array index past the end in the byte reads, lands here and
				// is only traced. An ArgumentOutOfRangeException, which ToBoolean throws for an
				// offset beyond the array, is dropped above with no output.
				Trace.WriteLine(ex);
			}
		}
		
		[Description("Original buffer"),Category("General")]
		public byte[] OriginalBuffer
        {
            get { return m_buffer; }
            set{}
        }
        
		[Description("Identifies an instance of this object class, here always = 0."), Category("General")]
        public string NumericIdentifier
        {
            // The numeric properties return the field's ToString, so values appear as decimal
            // text, not hex.
            get { return m_NumericIdentifier.ToString(); }
        }
		[Category("General"), Description("This attribute of type Boolean describes whether modifications in the OD are allowed.\nfalse <=> no modifications in the OD are permitted\ntrue <=> modifications in the OD are permitted")]
        public bool ROMRAM_Flag
        {
            get { return m_ROMRAM_Flag; }
        }
		[Category("General"), Description("This field gives the length of the name and may take only the values \"0..32\":\n0 <=> no names are used")]
        public string NameLength
        {
            get { return m_NameLength.ToString(); }
        }
		[Description("This attribute states, whether access rights for password, access groups and all communication partners are supported (true), or whether the access to all objects is permitted for every communication partner (false)."), Category("General")]
        public bool AccessProtectionSupported
        {
            get { return m_AccessProtectionSupported; }
        }
		[Description("Gives the version of the OD."), Category("General")]
        public string VersionOD
        {
            get { return m_VersionOD.ToString(); }
        }
		
		[Description("This attribute is a system specific reference to the real OD object description and serves the internal addressing. If no representation of this kind is used, this attribute is set to the value FFFFFFFF hex."), Category("General")]
        public string LocalAddress_OD_ODES
        {
            // The unused-address value FFFFFFFF hex shows here as 4294967295; in short form this
            // reads 0 because the field is never assigned.
            get { return m_LocalAddress_OD_ODES.ToString(); }
        }
		[Category("Static List of Types"), Description("This attribute gives the maximal number of available entries in the Static List of Types.\nNOTE: The first available index of the Static List of Types is always = 1, therefore the highest available index in the Static List of Types is equal to its length.")]
        public string ST_OD_Length
        {
            get { return m_ST_OD_Length.ToString(); }
        }
		[Category("Static List of Types"), Description("This attribute is a system specific reference to the real ST-OD and serves the internal addressing. If no representation of this kind takes place, this attribute is set to the value FFFFFFFF hex.")]
        public string LocalAddress_ST_OD
        {
            get { return m_LocalAddress_ST_OD.ToString(); }
        }
		[Category("Static Object Dictionary"), Description("The first available index in the Static Object Dictionary.")]
        public string FirstIndex_S_OD
        {
            get { return m_FirstIndex_S_OD.ToString(); }
        }
		[Description("This attribute gives the maximum number of available entries in the Static Object Dictionary.\nNOTE: The highest available index is S-OD-Length = FirstIndex-S-OD + S-OD-Length - 1 (done)"), Category("Static Object Dictionary")]
        public string S_OD_Length
        {
            // The highest index covered is FirstIndex_S_OD + S_OD_Length - 1: first index 100 and
            // length 20 cover 100 to 119.
            get { return m_S_OD_Length.ToString(); }
        }
		[Description("This attribute is a system specific reference to the real S-OD and serves the internal addressing. If no representation of this kind takes place, this attribute is set to the value FFFFFFFF hex."), Category("Static Object Dictionary")]
        public string LocalAddress_S_OD
        {
            get { return m_LocalAddress_S_OD.ToString(); }
        }
		[Category("Dynamic List of Variable Lists"), Description("First available index in the Dynamic List of Variable Lists.\n0 <=> no Dynamic List of Variable Lists.")]
        public string FirstIndex_DV_OD
        {
            // Also 0 whenever the buffer was parsed in short form, since only the long-form branch
            // assigns it.
            get { return m_FirstIndex_DV_OD.ToString(); }
        }
		[Description("This attribute gives the maximum number of available entries in the Dynamic List of Variable Lists.\nNOTE: The highest available index is DV-OD-Length = FirstIndex-DV-OD + OD-OD-Length - 1"), Category("Dynamic List of Variable Lists")]
        public string DV_OD_Length
        {
            get { return m_DV_OD_Length.ToString(); }
        }
		[Category("Dynamic List of Variable Lists"), Description("This attribute is a system specific reference to the real DV-OD and serves the internal addressing. If no representation of this kind takes place, this attribute is set to the value FFFFFFFF hex.")]
        public string LocalAddress_DV_OD
        {
            get { return m_LocalAddress_DV_OD.ToString(); }
        }
		
		[Category("Dynamic List of Program Invocations (DP-OD)"), Description("First available index in the Dynamic List of Program Invocations.\n0 <=> no Dynamic List of Program Invocations.")]
        public string FirstIndex_DP_OD
        {
            get { return m_FirstIndex_DP_OD.ToString(); }
        }
		[Category("Dynamic List of Program Invocations (DP-OD)"), Description("This attribute gives the maximum number of available entries in the Dynamic List of Program Invocations.\nNOTE: The highest available index is DP-OD-Length = FirstIndex-DP-OD + DP-OD-Length - 1")]
        public string DP_OD_Length
        {
            get { return m_DP_OD_Length.ToString(); }
        }
		[Description("This attribute is a system specific reference to the real DP-OD and serves the internal addressing. If no representation of this kind takes place, this attribute is set to the value FFFFFFFF hex."), Category("Dynamic List of Program Invocations (DP-OD)")]
        public string LocalAddress_DP_OD
        {
            get { return m_LocalAddress_DP_OD.ToString(); }
        }
	}
}
