// Stand-in for ComponentOne C1SuperTooltip (C1.Win.C1SuperTooltip), outside code not served by any registry.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1SuperTooltip
{
    /// <summary>
    /// A tool tip component that shows a control's text, handing on to the WinForms tool tip.
    /// </summary>
    public class C1SuperTooltip : Component
    {
        private readonly ToolTip toolTip;
        private readonly List<Control> controls = new List<Control>();

        public C1SuperTooltip()
        {
            toolTip = new ToolTip();
        }

        public C1SuperTooltip(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public Font Font { get; set; }

        public int MaximumWidth { get; set; }

        public void SetToolTip(Control control, string text)
        {
            if (!controls.Contains(control))
            {
                controls.Add(control);
            }
            toolTip.SetToolTip(control, text);
        }

        /// <summary>
        /// Hides the tool tip shown for any control.
        /// </summary>
        public void Hide()
        {
            foreach (Control control in controls)
            {
                toolTip.Hide(control);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
