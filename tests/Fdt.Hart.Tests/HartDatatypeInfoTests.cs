/*
 * Checks that HartDatatypeInfo.Verify requires an Enumerator exactly when the type is Enumerator.
 * A float without one and an enumerator with one pass, while an enumerator without one or an
 * unsigned type with one throws VerifyException.
 */
using Fdt.Datatypes;
using Fdt.Datatypes.Hart;
using Xunit;

namespace Fdt.Hart.Tests
{
    public class HartDatatypeInfoTests
    {
        [Fact]
        public void EnumeratorIsSetExactlyForEnumeratorTypes()
        {
            new HartDatatypeInfo(HartDatatype.Float, 4).Verify();
            new HartDatatypeInfo(HartDatatype.Enumerator, 1) { Enumerator = new EnumInfo() }.Verify();

            Assert.Throws<VerifyException>(() => new HartDatatypeInfo(HartDatatype.Enumerator, 1).Verify());
            Assert.Throws<VerifyException>(() => new HartDatatypeInfo(HartDatatype.Unsigned, 1) { Enumerator = new EnumInfo() }.Verify());
        }
    }
}
