// Stand-in for Fdt.FrameComponent.Utilities.DtmUiHosting.WpfHost of the DTM Common Component:
// puts a DTM user interface control (WPF UIElement or WinForms Control) into a native
// top-level-less WPF window source, whose handle a frame can parent into its own window.
using System;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Interop;

namespace Fdt.FrameComponent.Utilities.DtmUiHosting
{
    public sealed class WpfHost : IDisposable
    {
        private HwndSource _hwndSource;

        private WpfHost(HwndSource hwndSource)
        {
            _hwndSource = hwndSource;
        }

        public IntPtr HwndSourceHandle
        {
            get { return _hwndSource == null ? IntPtr.Zero : _hwndSource.Handle; }
        }

        public static WpfHost WrapDtmUiControl(Object control, String name)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            UIElement element = control as UIElement;
            if (element == null)
            {
                var winFormsControl = control as System.Windows.Forms.Control;
                if (winFormsControl == null)
                {
                    throw new ArgumentException("The control must be a WPF UIElement or a WinForms Control.", "control");
                }

                element = new WindowsFormsHost { Child = winFormsControl };
            }

            var parameters = new HwndSourceParameters(name ?? String.Empty)
            {
                WindowStyle = unchecked((int)0x16000000), // WS_VISIBLE | WS_CLIPCHILDREN | WS_CLIPSIBLINGS
            };
            var hwndSource = new HwndSource(parameters) { RootVisual = element, SizeToContent = SizeToContent.WidthAndHeight };
            return new WpfHost(hwndSource);
        }

        public void Dispose()
        {
            if (_hwndSource != null)
            {
                _hwndSource.RootVisual = null;
                _hwndSource.Dispose();
                _hwndSource = null;
            }
        }
    }
}
