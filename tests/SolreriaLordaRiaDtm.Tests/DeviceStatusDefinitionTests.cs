/*
 * Tests of the HART device status definitions and of decoding a command 3 answer with them. The
 * service looks up definition files under "DeviceStatusDefinitions/HART" in the current directory.
 * The files are named by decimal manufacturer and decimal expanded device type. Each test writes
 * its file into a temporary folder, switches the current directory there and restores it in
 * finally. The same Definition XML is also parsed directly to test how unit codes are shown.
 */
using System;
using System.IO;
using System.Linq;
using Solreria.LordaRia.Dtm.Communication.DeviceIO;
using Xunit;

namespace SolreriaLordaRiaDtm.Tests
{
    public class DeviceStatusDefinitionTests
    {
        // Command 3 answer decoded as loop current (bytes 0-3), PV unit code (byte 4), PV (5-8) and
        // SV unit code (byte 9); a unit code of 250 means "not used" and hides that value.
        private const string Definition =
            "<Variables>" +
            "<ProcessVariable CommandNumber=\"3\"><Params>" +
            "<Param Name=\"%I\" DataType=\"Float\" Printf=\"F1\" StartIndex=\"0\" EndIndex=\"3\" />" +
            "<Param Name=\"%U\" DataType=\"UCharRange\" StartIndex=\"4\" EndIndex=\"4\"><EnumValues><EnumValue Key=\"32\" Value=\"degC\" /></EnumValues></Param>" +
            "<Param Name=\"%P\" DataType=\"Float\" Printf=\"F1\" StartIndex=\"5\" EndIndex=\"8\" />" +
            "<Param Name=\"%S\" DataType=\"UChar\" StartIndex=\"9\" EndIndex=\"9\" />" +
            "</Params><DisplayParams>" +
            "<DisplayParams Name=\"%I\" DisplayName=\"Signal\" Units=\"mA\" />" +
            "<DisplayParams Name=\"%P\" DisplayName=\"PV\" Units=\"%U\" />" +
            "<DisplayParams Name=\"%P\" DisplayName=\"SV\" Units=\"%S\" />" +
            "</DisplayParams></ProcessVariable></Variables>";

        [Fact]
        public void ACommand3AnswerIsDecodedWithTheDeviceDefinition()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string hart = Path.Combine(folder, "DeviceStatusDefinitions", "HART");
            Directory.CreateDirectory(hart);
            // The current directory belongs to the whole process, so it is saved here and restored
            // in finally to keep other tests unaffected.
            string current = Directory.GetCurrentDirectory();
            try
            {
                // Without "55_32.xml" the file is looked up by the expanded device type 0x3720.
                File.WriteAllText(Path.Combine(hart, "55_14112.xml"), Definition);
                Directory.SetCurrentDirectory(folder);
                var service = new DeviceStatusDefinitionService();
                // Manufacturer and device type are passed as decimal strings.
                service.Initialize("55", "32");
                var definition = service.GetDeviceStatusDefinition().ProcessDefinition;

                // Bytes 0x41480000 are the big-endian float 12.5, byte 32 maps to "degC", and
                // 0x41C80000 is 25.0. The SV unit byte 250 hides SV, leaving two values.
                byte[] answer = { 0x41, 0x48, 0x00, 0x00, 32, 0x41, 0xC8, 0x00, 0x00, 250 };
                var values = ProcessVariablesReadAction.ExtractProcessVariables(answer, definition);

                Assert.Equal(3, definition.CommandNumber);
                Assert.Equal(new[] { "Signal 12.5 mA", "PV 25.0 degC" },
                             values.Select(v => v.DisplayName + " " + v.DisplayValue + " " + v.DisplayUnit));
            }
            finally
            {
                Directory.SetCurrentDirectory(current);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ADeviceTypeBelowSixteenIsLookedUpByItsZeroPaddedExpandedCode()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string hart = Path.Combine(folder, "DeviceStatusDefinitions", "HART");
            Directory.CreateDirectory(hart);
            string current = Directory.GetCurrentDirectory();
            try
            {
                // Manufacturer 38 (0x26) and device type 6 (0x06) expand to 0x2606.
                File.WriteAllText(Path.Combine(hart, "38_9734.xml"), Definition);
                Directory.SetCurrentDirectory(folder);
                var service = new DeviceStatusDefinitionService();
                service.Initialize("38", "6");

                Assert.NotNull(service.GetDeviceStatusDefinition());
            }
            finally
            {
                Directory.SetCurrentDirectory(current);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AUnitCodeWithoutEnumValuesIsShownAsItsNumber()
        {
            // LoadXmlString parses the XML directly, so this test involves no file lookup.
            // Removing the EnumValues leaves unit code 32 without a name.
            var definition = new DeviceStatusDefinition(MnXmlUtil.LoadXmlString(Definition.Replace(
                "<EnumValues><EnumValue Key=\"32\" Value=\"degC\" /></EnumValues>", ""))).ProcessDefinition;

            byte[] answer = { 0x41, 0x48, 0x00, 0x00, 32, 0x41, 0xC8, 0x00, 0x00, 250 };
            var values = ProcessVariablesReadAction.ExtractProcessVariables(answer, definition);

            // values[1] is the PV entry, whose unit now shows the raw code 32.
            Assert.Equal("PV 25.0 32", values[1].DisplayName + " " + values[1].DisplayValue + " " + values[1].DisplayUnit);
        }

        [Fact]
        public void WithoutADefinitionFileThereIsNoDefinition()
        {
            // The current directory is left unchanged, so the service finds no matching definition
            // file and returns null.
            var service = new DeviceStatusDefinitionService();
            service.Initialize("1", "2");

            Assert.Null(service.GetDeviceStatusDefinition());
        }
    }
}
