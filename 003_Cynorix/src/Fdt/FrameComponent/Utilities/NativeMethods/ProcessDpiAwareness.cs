namespace Fdt.FrameComponent.Utilities.NativeMethods
{
    /// <summary>
    /// The PROCESS_DPI_AWARENESS values of shcore.dll.
    /// </summary>
    internal enum ProcessDpiAwareness
    {
        Process_DPI_Unaware = 0,
        Process_System_DPI_Aware = 1,
        Process_Per_Monitor_DPI_Aware = 2,
    }
}
