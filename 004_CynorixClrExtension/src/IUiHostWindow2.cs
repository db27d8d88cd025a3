/*
 * Extends the host window contract so it can host a raw window handle.
 */
using System;

namespace Cynorix.ClrExtension
{
    public interface IUiHostWindow2 : IUiHostWindow
    {
        bool SupportsHwndHosting { get; }
        void HostHwnd(IntPtr hwnd);
    }
}
