/*
 * Declares the user32.dll import IsProcessDPIAware, whose native BOOL result is marshalled to a
 * managed bool.
 */
using System.Runtime.InteropServices;

namespace Fdt.FrameComponent.Utilities.NativeMethods
{
    /// <summary>
    /// Functions of user32.dll.
    /// </summary>
    internal static class User32
    {
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool IsProcessDPIAware();
    }
}
