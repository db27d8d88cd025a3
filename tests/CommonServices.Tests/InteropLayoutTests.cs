/*
 * Checks that each shell interop struct marshals to its native size, choosing the 64-bit or 32-bit
 * figure by IntPtr.Size.
 */
using System;
using System.Runtime.InteropServices;
using CommonServices.InteropServices.ShellExtension;
using Xunit;

namespace CommonServices.Tests
{
    public class InteropLayoutTests
    {
        [Theory]
        [InlineData("STRRET", 264, 272)]
        [InlineData("MSG", 28, 48)]
        [InlineData("CWPRETSTRUCT", 20, 40)]
        [InlineData("CWPSTRUCT", 16, 32)]
        [InlineData("NMHDR", 12, 24)]
        public void ShellStructHasTheNativeSize(string name, int size32, int size64)
        {
            // The struct is found by name in STRRET's assembly; the true argument makes an unknown
            // name throw instead of returning null.
            Type type = typeof(STRRET).Assembly.GetType("CommonServices.InteropServices.ShellExtension." + name, true);

            Assert.Equal(IntPtr.Size == 8 ? size64 : size32, Marshal.SizeOf(type));
        }
    }
}
