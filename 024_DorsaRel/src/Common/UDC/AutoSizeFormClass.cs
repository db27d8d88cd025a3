/*
 * Scaling always starts from the bounds and font sizes captured on the first call, never from the
 * last scaled values, so repeated resizes do not build up rounding error. Nested controls are
 * recorded depth first along with their parents. Controls added after the first call are never
 * scaled.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Common.UDC
{
    /// <summary>
    /// Scales a form's controls with the form: the first call records the form's size and the
    /// controls' bounds and fonts, later calls scale them by the form's change in size.
    /// </summary>
    public class AutoSizeFormClass
    {
        private readonly Dictionary<Control, Rectangle> bounds = new Dictionary<Control, Rectangle>();
        private readonly Dictionary<Control, float> fontSizes = new Dictionary<Control, float>();
        private Size formSize;

        public void controlAutoSize(Form form)
        {
            // An empty map means nothing has been recorded yet, so a form with no controls
            // re-records its size on every call.
            if (bounds.Count == 0)
            {
                formSize = form.ClientSize;
                Record(form);
                return;
            }
            if (formSize.Width == 0 || formSize.Height == 0)
            {
                return;
            }
            // Example: recorded at 800x600 and now 1200x600 gives scaleX 1.5 and scaleY 1.0. A
            // control at (100, 50, 200, 20) moves to (150, 50, 300, 20), and a 9 pt font stays 9
            // pt because the smaller factor sets the font size.
            float scaleX = (float)form.ClientSize.Width / formSize.Width;
            float scaleY = (float)form.ClientSize.Height / formSize.Height;
            foreach (KeyValuePair<Control, Rectangle> pair in bounds)
            {
                Rectangle r = pair.Value;
                pair.Key.SetBounds((int)(r.X * scaleX), (int)(r.Y * scaleY), (int)(r.Width * scaleX), (int)(r.Height * scaleY));
                float size = fontSizes[pair.Key] * System.Math.Min(scaleX, scaleY);
                // The Font constructor rejects a size of zero or less, so a form collapsed to zero
                // width or height keeps its current fonts.
                if (size > 0)
                {
                    pair.Key.Font = new Font(pair.Key.Font.FontFamily, size, pair.Key.Font.Style);
                }
            }
        }

        private void Record(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                bounds[control] = control.Bounds;
                fontSizes[control] = control.Font.Size;
                Record(control);
            }
        }
    }
}
