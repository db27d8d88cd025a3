/*
 * Tests of the dialog result wrappers and of the hex helpers in Common. Each result type is built
 * from its values, turned into a FunctionResult and parsed back. The parsing constructors must
 * refuse a FunctionResult that lacks the arguments they need.
 */
using System;
using Fdt;
using Fdt.Dtm.Functions;
using Solreria.LordaRia.Dtm.Shared;
using Solreria.LordaRia.Dtm.Shared.DialogResults;
using Xunit;

namespace Solreria.Tests
{
    public class FunctionResultTests
    {
        [Fact]
        public void DialogResultsRoundTripThroughAFunctionResult()
        {
            // The inner object builds a FunctionResult from the address and port, and the outer
            // one reads them back out of it.
            var settings = new SetAdvancedSettingsResult(new SetAdvancedSettingsResult("127.0.0.1", "8085").FunctionResult);
            Assert.Equal(("127.0.0.1", "8085"), (settings.HttpAddress, settings.HttpPort));

            Assert.True(new NetworkSettingsUIResult(new NetworkSettingsUIResult(true).FunctionResult).Canceled);
            Assert.False(new NetworkSettingsUIResult(new NetworkSettingsUIResult(false).FunctionResult).Canceled);
        }

        [Fact]
        public void ResultsWithoutTheirArgumentsAreRejected()
        {
            // Each of these holds only one argument, under id 0 or id 1. The parsers below need an
            // argument that is missing here.
            var onlyAddress = new FunctionResult { ResultParameters = new FdtList<FunctionArgument> { new FunctionArgument(0, "127.0.0.1") } };
            var noArguments = new FunctionResult { ResultParameters = new FdtList<FunctionArgument> { new FunctionArgument(1, "True") } };

            Assert.Throws<ArgumentException>(() => new SetAdvancedSettingsResult(onlyAddress));
            Assert.Throws<ArgumentException>(() => new SetAdvancedSettingsResult(new FunctionResult()));
            Assert.Throws<ArgumentException>(() => new NetworkSettingsUIResult(noArguments));
            // A null FunctionResult is refused with ArgumentException, just like an empty one.
            Assert.Throws<ArgumentException>(() => new NetworkSettingsUIResult((FunctionResult)null));
        }

        [Fact]
        public void HexTextConverts()
        {
            // Each pair of hex digits becomes one byte, and lower-case digits are accepted:
            // "0A1Fff" gives 0x0A, 0x1F, 0xFF.
            Assert.Equal(new byte[] { 0x0A, 0x1F, 0xFF }, Common.StringToByteArray("0A1Fff"));
            Assert.Equal("0xFF", Common.ToHex(255));
            // An odd number of hex digits cannot form whole bytes and is refused.
            Assert.ThrowsAny<ArgumentException>(() => Common.StringToByteArray("0A1"));
        }
    }
}
