/*
 * Contract for a host window that can embed a Windows Forms control or a WPF element, expose its
 * Win32 handle, take focus and be force-closed. It raises parameterless events for close requests
 * and for control loading.
 */
using System;
using System.Windows;
using System.Diagnostics.CodeAnalysis;

namespace Cynorix.ClrExtension
{
    public interface IUiHostWindow
    {
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "Unfortunately, this is some published API.")]
        event UiCloseRequestEventHandler UiCloseRequest;

        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "Unfortunately, this is some published API.")]
        event UiControlLoadedEventHandler UiControlLoaded;

        void HostWinFormsControl(System.Windows.Forms.Control userControl);

        void HostWpfControl(UIElement userControl);

        void ForceClose();

        IntPtr Win32Handle { get; }

        void RequestFocus();
    }

    /// <summary>
    /// Both delegates take no parameters, so handlers receive neither a sender nor event data.
    /// </summary>
    public delegate void UiCloseRequestEventHandler();

    public delegate void UiControlLoadedEventHandler();
}
