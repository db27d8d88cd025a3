/*
 * Tests ErrorConverter. Access denied from nifReadObject becomes an FmsException with class and
 * code 5, while from nifOpenVfd it becomes another exception whose message names the function, the
 * error text and its number. A code without a name is printed as unknown error with the code.
 */
using System;
using Fdt.Communication;
using Fdt.NI.Communication;
using FF.FMS.NIFBUSDefinitions;
using Xunit;

namespace FdtNI.Tests
{
    public class ErrorConverterTests
    {
        [Fact]
        public void ObjectAccessErrorBecomesAnFmsErrorOnlyForReadAndWrite()
        {
            FmsException read = Assert.IsType<FmsException>(ErrorConverter.NIErrorToException((int)nifErrorEnum.E_OBJECT_ACCESS_DENIED, "nifReadObject"));
            Exception open = ErrorConverter.NIErrorToException((int)nifErrorEnum.E_OBJECT_ACCESS_DENIED, "nifOpenVfd");

            Assert.Equal(5, read.ErrorClass);
            Assert.Equal(5, read.ErrorCode);
            Assert.IsNotType<FmsException>(open);
            Assert.Equal("Function:nifOpenVfd returns with error 'OBJECT ACCESS DENIED (-34)'", open.Message);
            Assert.Equal("'unknown error (7)'", ErrorConverter.ErrorString(7));
        }
    }
}
