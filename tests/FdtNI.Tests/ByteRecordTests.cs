/*
 * Tests how raw board records are parsed into OD_OD and DomainDescriptor objects. The long object
 * dictionary record holds big-endian fields for the ST-OD, S-OD, DV-OD and DP-OD. Its four-byte
 * local addresses have their two 16-bit words swapped. The short form stops after the S-OD fields.
 * Most values come back as decimal strings, and fields beyond the end of a short or truncated
 * record stay at 0.
 */
using System.Text;
using Fdt.NI.BoardUtils;
using Fdt.NI.Communication;
using Xunit;

namespace FdtNI.Tests
{
    public class ByteRecordTests
    {
        [Fact]
        public void LongObjectDictionaryDescriptionIsReadBigEndianWithWordSwappedAddresses()
        {
            byte[] record = {
                0x0f, 0x15,             // header
                0x00, 0x00,             // numeric identifier
                0x01, 0x20, 0x00,       // ROM/RAM, name length 32, no access protection
                0x00, 0x05,             // OD version 5
                0x01, 0x02, 0x03, 0x04, // local address of OD/ODES
                0x00, 0x10,             // ST-OD length 16
                0x00, 0x00, 0x00, 0x01, // local address of ST-OD
                0x01, 0x2C,             // S-OD first index 300
                0x00, 0x40,             // S-OD length 64
                0x00, 0x00, 0x00, 0x00,
                0x07, 0xD0,             // DV-OD first index 2000
                0x00, 0x08,             // DV-OD length 8
                0x00, 0x00, 0x00, 0x00,
                0x0B, 0xB8,             // DP-OD first index 3000
                0x00, 0x02,             // DP-OD length 2
                0x00, 0x00, 0x00, 0x00 };

            // true selects the long layout with addresses and all four dictionaries; false reads
            // only the short layout.
            OD_OD od = new OD_OD(record, true);

            Assert.True(od.ROMRAM_Flag);
            Assert.Equal("32", od.NameLength);
            Assert.False(od.AccessProtectionSupported);
            Assert.Equal("5", od.VersionOD);
            // Bytes 01 02 03 04 are read as the words 0x0102 and 0x0304, and swapping the words
            // gives 0x03040102.
            Assert.Equal(0x03040102u, od.m_LocalAddress_OD_ODES);
            Assert.Equal("16", od.ST_OD_Length);
            // Likewise 00 00 00 01 gives the words 0x0000 and 0x0001, swapped to 0x00010000.
            Assert.Equal(0x00010000u, od.m_LocalAddress_ST_OD);
            // 0x01 0x2C read big-endian is 300, returned as the string "300".
            Assert.Equal("300", od.FirstIndex_S_OD);
            Assert.Equal("64", od.S_OD_Length);
            Assert.Equal("2000", od.FirstIndex_DV_OD);
            Assert.Equal("8", od.DV_OD_Length);
            Assert.Equal("3000", od.FirstIndex_DP_OD);
            Assert.Equal("2", od.DP_OD_Length);
        }

        [Fact]
        public void ShortObjectDictionaryDescriptionHoldsOnlyTheStaticDictionary()
        {
            // Unlike the long layout, no local addresses follow the version: next come the ST-OD
            // length and the S-OD fields, so the OD/ODES address and the DV-OD fields stay 0.
            byte[] record = {
                0x0f, 0x15, 0x00, 0x00, 0x00, 0x00, 0x01, 0x00, 0x01,
                0x00, 0x00,
                0x01, 0x2C,             // S-OD first index 300
                0x00, 0x40 };           // S-OD length 64

            OD_OD od = new OD_OD(record, false);

            Assert.True(od.AccessProtectionSupported);
            Assert.Equal("300", od.FirstIndex_S_OD);
            Assert.Equal("64", od.S_OD_Length);
            Assert.Equal("0", od.FirstIndex_DV_OD);
            Assert.Equal("0", od.LocalAddress_OD_ODES);
        }

        [Fact]
        public void TruncatedObjectDictionaryDescriptionKeepsWhatWasRead()
        {
            // The ten bytes end one byte into the OD/ODES address; the name length 8 and version 3
            // already read are kept, and later fields stay 0 instead of failing.
            OD_OD od = new OD_OD(new byte[] { 0x0f, 0x15, 0x00, 0x00, 0x01, 0x08, 0x00, 0x00, 0x03, 0x00 }, true);

            Assert.Equal("8", od.NameLength);
            Assert.Equal("3", od.VersionOD);
            Assert.Equal("0", od.FirstIndex_S_OD);
        }

        [Fact]
        public void DomainDescriptorIsReadBigEndianAndItsNameDecodedForTheDownload()
        {
            byte[] record = new byte[24];
            record[0] = 2;                           // command
            record[1] = 4;                           // state: ready to activate
            record[2] = 0x01; record[3] = 0x02;      // error code 258
            record[7] = 0x64;                        // download domain index 100
            record[10] = 0x01; record[11] = 0x2C;    // download domain header index 300
            // Only the top byte of bytes 12 to 15 is set, so reading them big-endian gives
            // 0x01000000.
            record[12] = 0x01;                       // activated domain header index 0x01000000
            Encoding.ASCII.GetBytes("FIRMWARE").CopyTo(record, 16);

            DomainDescriptor descriptor = new DomainDescriptor(record);
            // The descriptor keeps the name as hyphenated hex of its bytes; DownloadDomainInfo
            // turns it back into the text FIRMWARE and reports state 4 as ready to activate.
            DownloadDomainInfo download = new DownloadDomainInfo(descriptor, 7);

            Assert.Equal(2, descriptor.Command);
            Assert.Equal(258, descriptor.ErrorCode);
            Assert.Equal(100u, descriptor.DownloanDomainIndex);
            Assert.Equal(300u, descriptor.DownloadDomainHeaderIndex);
            Assert.Equal(0x01000000u, descriptor.ActivatedDomainHeaderIndex);
            Assert.Equal("46-49-52-4D-57-41-52-45", descriptor.DomainName);
            Assert.Equal("FIRMWARE", download.DomainName);
            Assert.True(download.ReadyToActivate);
        }
    }
}
