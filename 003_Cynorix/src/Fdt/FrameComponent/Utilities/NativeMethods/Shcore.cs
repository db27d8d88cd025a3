using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Fdt.FrameComponent.Utilities.NativeMethods
{
    /// <summary>
    /// Functions of shcore.dll (Windows 8.1 and later).
    /// </summary>
    internal static class Shcore
    {
        /// <summary>
        /// Reads the DPI awareness of this process; false when shcore.dll or the function is
        /// missing or the call fails.
        /// </summary>
        public static bool SafeGetProcessDpiAwareness(out ProcessDpiAwareness awareness)
        {
            awareness = ProcessDpiAwareness.Process_DPI_Unaware;
            try
            {
                return GetProcessDpiAwareness(Process.GetCurrentProcess().Handle, out awareness) == 0;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }

        [DllImport("shcore.dll")]
        private static extern int GetProcessDpiAwareness(IntPtr hprocess, out ProcessDpiAwareness awareness);
    }
}
