using System;
using System.Drawing;
using System.Reflection;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using UserControl = System.Windows.Controls.UserControl;
using Size = System.Windows.Size;


namespace GaltaVia.FrameFccExtension.Impl
{
    public static class GuiUtility
    {
        #region Ctrl Size Fix

        /// <summary>
        /// Gets the desired (in Device Independent pixel) or current size of the control.
        /// This size will take care of the bound controls with undefined (NaN) values and will
        /// give the correct Device Independent pixel size based on real screen DPI.
        /// Prefers the desiered size over the current if it is bigger.
        /// </summary>
        /// <param name="control">The user control to retreive the size for.</param>
        /// <returns>The real DeviceIndependent size of the control, or zero if it has no size (e.g. it is Collapsed).</returns>
        public static Size GetDesiredDipSize(UIElement control)
        {
            // Check if control is a FrameworkElement to have an opportunity
            // to change it's values.
            FrameworkElement fe = control as FrameworkElement;
            // Size.Empty has infinite negative dimensions, so the Max steps below leave desSize
            // unchanged when the element is not a FrameworkElement.
            Size desFrameworkElSize = Size.Empty;

            if (fe != null)
            {
                desFrameworkElSize = new Size(fe.Width, fe.Height);

                // Fixed sizes are cleared so that Measure reports the content size; they are not
                // restored, so the control keeps auto sizing afterwards.
                fe.Width = double.NaN;
                fe.Height = double.NaN;
            }

            Size desSize = new Size(0, 0);

            // An unbounded constraint lets the control report its full natural size.
            control.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));

            // DesiredSize may return zeros if it was not rendered. This is the only simple way
            // to get actual XY if window is Collapsed, because when it's not rendered there's
            // no other way to acces these values.
            if (control.DesiredSize.Height > 0 && control.DesiredSize.Width > 0)
            {
                desSize = control.DesiredSize;
            }
            else
            {
                // sometimes used for complex UserControl, e.g. a UserControl containing a DockPanel;
                // since the DockPanel docks all to the BORDER of the USERCONTROL and not of the Window,
                // desired size will fail and we have to use width and height of the USERCONTROL
                if (control is UserControl)
                {
                    UserControl userControl = (UserControl)control;

                    // The fallback applies only to a UserControl with explicit positive sizes;
                    // otherwise desSize stays zero.
                    if (
                        !double.IsNaN(userControl.Width) &&
                        !double.IsNaN(userControl.Height) &&
                        userControl.Width > 0 &&
                        userControl.Height > 0
                    )
                    {
                        desSize = new Size(userControl.Width, userControl.Height);
                    }
                }
            }

            // The explicit size saved before clearing wins when it is larger, e.g. content 80x30
            // with Width 120 gives 120x30.
            if (!double.IsNaN(desFrameworkElSize.Width))
            {
                desSize.Width = Math.Max(desSize.Width, desFrameworkElSize.Width);
            }
            if (!double.IsNaN(desFrameworkElSize.Height))
            {
                desSize.Height = Math.Max(desSize.Height, desFrameworkElSize.Height);
            }

            return desSize;
        }

        /// <summary>
        /// Returns the size of the device independent pixels converted to devices pixels.
        /// </summary>
        /// <param name="size">Size in Device Independent pixels.</param>
        /// <param name="visual">Visual instance which will be used to get the HWND.</param>
        /// <returns>The size of the object in device dependent pixels.</returns>
        public static System.Drawing.Size DipToDevice(System.Windows.Size size, Visual visual)
        {
            CompositionTarget target = null;
            PresentationSource source = PresentationSource.FromVisual(visual);
            if (source != null)
            {
                target = source.CompositionTarget;
                if (target != null)
                {
                    return DipToDevice(size, target);
                }
            }

            // just as an alternative way and for unit testing purpose;
            // {PresentationSource} does not exist until the window is actually rendered anywhere on screen.
            // if the source is not availabe we may also use this dummy {HwndSource} instance and get the Screen
            // data from it
            HwndSource hwndSource = new HwndSource(new HwndSourceParameters());
            using (hwndSource)
            {
                target = hwndSource.CompositionTarget;
                return DipToDevice(size, target);
            }
        }

        public static System.Drawing.Size DipToDevice(System.Windows.Size size, CompositionTarget target)
        {
            if (target != null)
            {
                // At 144 DPI the device transform scales by 1.5, so 100x40 DIPs become 150x60
                // device pixels.
                Vector desXY = new Vector(size.Width, size.Height);
                Vector devXY = target.TransformToDevice.Transform(desXY);

                // W8DEV MSDN: Update the Measure constraints of all controls by using the visual-to-device transform.
                size = new Size(devXY.X, devXY.Y);
            }

            // Convert.ToInt32 rounds to the nearest even number, so 150.5 becomes 150; without a
            // target the size is only rounded.
            return Convert(size);
        }

        /// <summary>
        /// Converts the size in the device pixels to the independent pixels.
        /// </summary>
        /// <param name="size">Size in pixels depending on the target device DPI.</param>
        /// <param name="visual">Visual instance which will be used to get the HWND.</param>
        /// <returns>The size of the object in device independent pixels (e.g. WPF XAML layout space).</returns>
        public static System.Windows.Size DeviceToDip(System.Drawing.Size size, Visual visual)
        {
            CompositionTarget target = null;
            PresentationSource source = PresentationSource.FromVisual(visual);
            if (source != null)
            {
                target = source.CompositionTarget;
                if (target != null)
                {
                    return DeviceToDip(size, target);
                }
            }

            // just as an alternative way and for unit testing purpose;
            // {PresentationSource} does not exist until the window is actually rendered anywhere on screen.
            // if the source is not availabe we may also use this dummy {HwndSource} instance and get the Screen
            // data from it
            HwndSource hwndSource = new HwndSource(new HwndSourceParameters());
            using (hwndSource)
            {
                target = hwndSource.CompositionTarget;
                return DeviceToDip(size, target);
            }
        }

        public static System.Windows.Size DeviceToDip(System.Drawing.Size size, CompositionTarget target)
        {
            if (target != null)
            {
                // At 144 DPI, 150x60 device pixels convert back to 100x40 DIPs.
                Vector desXY = new Vector((double)size.Width, (double)size.Height);
                Vector devXY = target.TransformFromDevice.Transform(desXY);

                return new Size(devXY.X, devXY.Y);
            }

            // Without a composition target the pixel values are returned unchanged as DIPs.
            return new Size(size.Width, size.Height);
        }

        static System.Drawing.Size Convert(System.Windows.Size size)
        {
            return new System.Drawing.Size(System.Convert.ToInt32(size.Width), System.Convert.ToInt32(size.Height));
        }
        #endregion Ctrl Size

        #region DPI

        /// <summary>
        /// Cached on first read and never refreshed, so a DPI change while running is not picked
        /// up.
        /// </summary>
        static int? _dpiForX = null;
        static int? _dpiForY = null;

        /// <summary>
        /// This will return the DPI of the target device based on SystemParameters. We use reflection
        /// since there's no other way so far to get this value. The value should be cached once:
        /// it is NOT changed on-the-fly at all.
        /// </summary>
        public static int DpiForX
        {
            get
            {
                if (_dpiForX == null)
                {
                    // Reads a non-public static property through reflection; if the property is
                    // absent, GetProperty returns null and the call throws.
                    _dpiForX = (int)typeof(SystemParameters).GetProperty("DpiX", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null, null);
                }

                return _dpiForX.Value;
            }
        }

        /// <summary>
        /// This will return the DPI of the target device based on SystemParameters. We use reflection
        /// since there's no other way so far to get this value. The value should be cached once:
        /// it is NOT changed on-the-fly at all.
        /// </summary>
        public static int DpiForY
        {
            get
            {
                if (_dpiForY == null)
                {
                    _dpiForY = (int)typeof(SystemParameters).GetProperty("Dpi", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null, null);
                }

                return _dpiForY.Value;
            }
        }
        #endregion

        static Win32Exception GetWin32Exception()
        {
            return new Win32Exception(System.Runtime.InteropServices.Marshal.GetLastWin32Error());
        }
    }
}
