/*
 * Hosts a DTM's ActiveX user interface in a window for the container runtime. The runtime calls
 * AddActiveXControl with a ProgID: it creates an ActiveXHost inside the panel, sizes the window,
 * shows it when not modal and returns the control's OCX object. A modal window is shown separately
 * through ShowModal. A close from the runtime sets m_closeRequested before closing, while a close
 * by the user goes through the Closing handler, which first asks the callback.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using OEMFDTContainer.Runtime.ActiveX;
using OEMFDTContainer.Runtime.Callbacks;
using System.Windows;
using System.Runtime.InteropServices;
using GaltaVia.FrameWidgets;

namespace GaltaVia.FrameFccExtension.Impl
{
    public class ActiveXHostWindow : C1.Win.C1Ribbon.C1RibbonForm, IEnvironmentDialog
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        private static extern IntPtr GetActiveWindow();
        private bool m_sizable;
        private ActiveXHost m_activeXHost = null;
        private bool m_closeRequested = false;
        private IWin32Window m_owner;
        private System.Windows.Forms.Panel m_activeXPanel;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private readonly string m_dtmId;
        private readonly string m_caption;
        private readonly IEnvironmentWindowCallback m_callback;
        private readonly bool m_modalDialog;

        public ActiveXHostWindow(string dtmId, string caption, bool sizable, IEnvironmentWindowCallback callback, bool modalDialog)
        {
            // The owner is captured from the window that is active at construction;
            // Control.FromHandle gives null when that window is not a WinForms control.
            m_owner = Control.FromHandle(GetActiveWindow());
            m_dtmId = dtmId;
            m_caption = caption;
            m_sizable = sizable;
            m_callback = callback;
            m_modalDialog = modalDialog;
            this.InitializeComponent();
            this.VisualStyle = VisualStyleManager.ApplicationStyle; // 外观接口
            this.Text = m_caption;
        }

        #region IEnvironmentWindow Members

        bool OEMFDTContainer.Runtime.Callbacks.IEnvironmentWindow.Sizable
        {
            get { return m_sizable; }
            set { m_sizable = value; }
        }

        object OEMFDTContainer.Runtime.Callbacks.IEnvironmentWindow.AddActiveXControl(string progId)
        {
            this.SuspendLayout();

            // Calculate the client window  size outside ActiveX control
            System.Drawing.Size clientBorderSize = this.Size - m_activeXPanel.Size;

            // Create a ActiveXHost control.
            System.Type t = System.Type.GetTypeFromProgID(progId);
            string guid = t.GUID.ToString();
            m_activeXHost = new ActiveXHost(guid);
            ((System.ComponentModel.ISupportInitialize)(this.m_activeXHost)).BeginInit();
            this.m_activeXHost.TabIndex = 0;
            this.m_activeXPanel.Controls.AddRange(new System.Windows.Forms.Control[] { this.m_activeXHost });
            ((System.ComponentModel.ISupportInitialize)(this.m_activeXHost)).EndInit();

            // Update the window size based on the new size that DtmAxHost has negotiated with the 
            // DtmAxHostView through their IOleInPlaceSite and IOleInPlaceFrame interfaces.

            var newActiveXHostSize = new System.Drawing.Size(this.m_activeXHost.Size.Width, this.m_activeXHost.Size.Height);

            // The window is never smaller than 800 by 600: a control reporting 640 by 700 gets 800
            // by 700.
            if (newActiveXHostSize.Width < 800)
            {
                newActiveXHostSize.Width = 800;
            }
            if (newActiveXHostSize.Height < 600)
            {
                newActiveXHostSize.Height = 600;
            }

            m_activeXHost.Dock = DockStyle.Fill;

            this.ClientSize = newActiveXHostSize + clientBorderSize;


            this.SetStyle(ControlStyles.FixedWidth | ControlStyles.FixedHeight, !m_sizable);
            this.FormBorderStyle = m_sizable ? System.Windows.Forms.FormBorderStyle.Sizable : System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            this.ResumeLayout();

            // A modal window is not shown here; ShowModal displays it later.
            if (!m_modalDialog)
            {
                this.Show();
            }

            // Resets the client size after Show so that a sizable window keeps the computed size.
            if (m_sizable)
            {
                // keep the windows size settings after showing the sizable environment 
                this.ClientSize = newActiveXHostSize + clientBorderSize;
            }

            // The size after showing becomes the minimum, so the user cannot shrink the window
            // below it.
            this.MinimumSize = this.Size;

            return m_activeXHost.GetOcx();
        }

        void OEMFDTContainer.Runtime.Callbacks.IEnvironmentWindow.CloseWindow()
        {
            // Repeated calls do nothing. Because the flag is set, the Closing handler then skips
            // the callback. Setting DialogResult ends a modal ShowDialog; a non-modal window is
            // closed directly.
            if (m_closeRequested)
            {
                return;
            }
            m_closeRequested = true;

            if (m_modalDialog)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.Close();
            }
        }

        void OEMFDTContainer.Runtime.Callbacks.IEnvironmentWindow.Resize(int height, int width)
        {
            // The runtime passes height before width.
            this.Height = height;
            this.Width = width;
        }

        #endregion

        public void ShowModal()
        {
            this.Hide();

            // Hide comes first because ShowDialog throws on a form that is already visible. If the
            // captured owner is this form itself, the form's Owner property is used instead.
            this.ShowDialog(m_owner == this ? this.Owner : m_owner);
        }

        private void CloseWindow(bool forced, CancelEventArgs e)
        {
            // Notifies the callback first; the close is allowed and the host disposed only if that
            // call returns.
            m_callback.CloseRequest(forced);
            e.Cancel = false;
            this.DisposeActiveXHost();
        }

        private void DisposeActiveXHost()
        {
            if (m_activeXHost != null)
            {
                m_activeXHost.Dispose();
                m_activeXHost = null;
            }
        }

        private void frmActiveXWindow_Closing(object sender, CancelEventArgs e)
        {
            if (m_closeRequested)
            {
                return;
            }

            // The close is cancelled by default. A non-forced request is tried first, and if the
            // callback throws, a forced request is sent. The flag is set during the call so
            // re-entrant Closing events return early, and the finally block resets it.
            e.Cancel = true;
            try
            {
                m_closeRequested = true;
                this.CloseWindow(false, e);
            }
            catch (Exception)
            {
                this.CloseWindow(true, e);
            }
            finally
            {
                m_closeRequested = false;
            }
        }

        #region 内置WinForms控件及进行调整

        public void AddWinFormsControl(Control control)
        {
        }

        #endregion

        #region 内置WPF控件及进行调整

        public void AddWPFControl(UIElement control)
        {
        }

        #endregion

        public void RequestFocus()
        {
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActiveXHostWindow));
            this.m_activeXPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.m_activeXPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_activeXPanel
            // 
            this.m_activeXPanel.AutoScroll = true;
            this.m_activeXPanel.Controls.Add(this.label1);
            this.m_activeXPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_activeXPanel.Location = new System.Drawing.Point(0, 0);
            this.m_activeXPanel.Name = "m_activeXPanel";
            this.m_activeXPanel.Size = new System.Drawing.Size(217, 108);
            this.m_activeXPanel.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(7, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(195, 88);
            this.label1.TabIndex = 0;
            this.label1.Text = "*********************************** Don\'t resize this window.  " +
    "Resizing results to incorrect default size of non-resizable DTM-ActiveX control" +
    "s !!! ***********************************";
            this.label1.Visible = false;
            // 
            // ActiveXHostWindow
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(217, 108);
            this.Controls.Add(this.m_activeXPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActiveXHostWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmActiveXWindow";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmActiveXWindow_Closing);
            this.m_activeXPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The ActiveX host is released only on explicit dispose, never from the finalizer.
            if (disposing)
            {
                DisposeActiveXHost();
            }

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
