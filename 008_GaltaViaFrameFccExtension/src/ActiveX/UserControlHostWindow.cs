/*
 * Hosts one Windows Forms, WPF or ActiveX control inside a window and reports it to an FDTService.
 * WPF controls go into an ElementHost, and ActiveX controls go into a managed wrapper or a
 * DTMActiveXHost. Both then pass through AddWinFormsControl. When the callback exposes a UiStatus,
 * that method wraps the control with action and status areas; otherwise it sizes the control and
 * hands it to AddControl. Both branches register the open GUI with the service. Closing is a
 * handshake: the callback's CloseRequest is expected to answer by calling CloseWindow. The
 * _closeRequested and _closeWindowCalled flags let the requester see that answer, and a
 * one-millisecond timer defers unregistration.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Forms.Integration;

using OEMFDTContainer.Runtime.Callbacks;
using OEMFDTContainer.Runtime.Impl;

using Microsoft.Win32;
using GaltaVia.FrameFccExtension.Impl;

using System.Windows.Media;
using GaltaVia.FrameFccExtension.ButtonlessUi;
using GaltaVia.FrameFccExtension.ActiveX;
using GaltaVia.FrameInterface;

#endregion

namespace GaltaVia.FrameFccExtension.ActiveX
{
  /// <summary>
  /// UserControlHostWindow.
  /// </summary>
  public class UserControlHostWindow : UserControl, IEnvironmentWindowEx, IValVueActiveXHostControl
  {
    #region Fields

    /// <summary>
    /// The DTMID.
    /// </summary>
    private readonly string _dtmId;
    private readonly string _caption;
    private FDTService _fdtService;

    private bool _defaultWindow;
    private readonly IEnvironmentWindowCallback _callback;

    /// <summary>
    /// Together with _dtmId, this identifies the GUI in every RegisterGuiOpened and
    /// UnRegisterGuiOpened call.
    /// </summary>
    private string _functionId;
    /// <summary>
    /// The control currently shown, set by AddWinFormsControl or AddControl; close paths dispose it
    /// and set it to null.
    /// </summary>
    private Control _userControl;
    /// <summary>
    /// Set only by AddWPFControl, and disposed along with the user control in the interface
    /// CloseWindow.
    /// </summary>
    private ElementHost _elementHost;
        /// <summary>
        /// True only while a CloseRequest overload or the Closing handler is running, because each
        /// one clears it in finally; CloseWindow reads it to tell whether it is answering a
        /// request.
        /// </summary>
        private bool _closeRequested;
        /// <summary>
        /// Records that CloseWindow ran while a close request was pending, so the Closing handler
        /// can decide whether to let the form close.
        /// </summary>
        private bool _closeWindowCalled;
        /// <summary>
        /// The host created by the most recent CreateActiveXHostControl, which AddActiveXControl
        /// then places in the window.
        /// </summary>
        private Control _activeXHost;
        /// <summary>
        /// Heights of the buttonless UI strips; AddButtonlessUiAreas adds 4 more pixels for two
        /// 2-pixel gaps.
        /// </summary>
        private const int ActionAreaHeight = 34;
        private const int StatusAreaHeight = 26;
        private ActionArea _actionArea;
        private StatusArea _statusArea;
        private Panel _hostPanel;

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="UserControlHostWindow"/> class.
    /// </summary>
    /// <param name="fdtService">The FDT service.</param>
    /// <param name="dtmId">The DTMID.</param>
    /// <param name="caption">The caption.</param>
    /// <param name="functionId">The function id.</param>
    /// <param name="defaultWindow">if set to <c>true</c> is default window.</param>
    /// <param name="sizable">if set to <c>true</c> is sizable.</param>
    /// <param name="callback">The callback.</param>
    public UserControlHostWindow(FDTService fdtService, string dtmId, string caption, string functionId, bool defaultWindow, bool sizable, IEnvironmentWindowCallback callback  )
    {
      this._fdtService = fdtService;
      this._dtmId = dtmId;
      this._caption = caption;
      this._defaultWindow = defaultWindow;
      this.Sizable = sizable;
      this._callback = callback;
      this._functionId = functionId;

      //
      // Required for Windows Form Designer support
      //
      this.InitializeComponent();
      this.Text = this._caption;
    }

    #endregion
    
    #region IEnvironmentWindow,IEnvironmentWindowEx Members

    public void RequestFocus()
    {
    }

    /// <summary>
    /// Gets or sets a value indicating whether [sizable].
    /// </summary>
    /// <value><c>true</c> if [sizable]; otherwise, <c>false</c>.</value>
    public bool Sizable { get; set; }

    public string DTMID { get {return this._dtmId;} }
    public bool IsDefaultWindow { get { return this._defaultWindow; } }
    public string Caption { get { return this._caption; } }
    public string FunctionID {get { return this._functionId; }}

    /// <summary>
    /// Places the host in the window but returns what CreateActiveXHostControl produced, which for
    /// a DTMActiveXHost is its OCX rather than the host control.
    /// </summary>
    object IEnvironmentWindow.AddActiveXControl(string progId)
    {
      object control = this.CreateActiveXHostControl( progId );
      this.AddWinFormsControl(this._activeXHost);
      return control;
    }
    
    /// <summary>
    /// Removes and disposes the hosted control and any ElementHost before taking the shared
    /// CloseWindow path that notifies the service.
    /// </summary>
    void IEnvironmentWindow.CloseWindow()
    {
      if (this._userControl != null)
      {
        this.Controls.Remove(this._userControl);
        GC.SuppressFinalize(this._userControl);
        if (this._elementHost != null)
        {
          // Detaches the WPF child's host controls before the ElementHost itself is disposed.
          this._elementHost.Controls.Clear();
          this._elementHost.Dispose();
          this._elementHost = null;
        }
        this._userControl.Dispose();
        this._userControl = null;
      }

      this.CloseWindow();
    }

    /// <summary>
    /// Takes height before width, the reverse of the usual Size order.
    /// </summary>
    void IEnvironmentWindow.Resize(int height, int width)
    {
        this.Height = height;
        this.Width = width;
    }

    #endregion

    #region IEnvironmentWindow helper methods

    /// <summary>
    /// Adds a Windows Forms user control to this window.
    /// </summary>
    /// <param name="control">The Windows Forms user control to add.</param>
    public void AddWinFormsControl(Control control)
    {
      this._userControl = control;
      // A non-null UiStatus selects the layout with action and status areas; otherwise the control
      // alone fills the window.
      if (_callback.UiStatus != null)
      {
        SuspendLayout();
        AddButtonlessUiAreas(_userControl);
        // Must follow AddButtonlessUiAreas, because that method creates the areas being
        // initialized here.
        _actionArea.Initialize(_callback.StandardActions, _callback.CustomActions);
        _statusArea.Initialize(_callback.UiStatus);
        ResumeLayout(false);

        // This branch skips AddControl, so it registers with the service itself.
        _fdtService.OnAddControl(this);        
        this._fdtService.RegisterGuiOpened(this._dtmId, this._functionId, this );
      }
      else
      {
        // PreferredSize wins when it is not empty; for example, Size 100x50 with PreferredSize
        // 200x80 makes the client area 200x80.
        Size InitBoundSize = this._userControl.Size;
        if ( this._userControl.PreferredSize != Size.Empty )
            InitBoundSize = this._userControl.PreferredSize;

        this._userControl.Top = 0;
        this._userControl.Left = 0;
        this._userControl.Dock = System.Windows.Forms.DockStyle.Fill;

        // Set the new size to the bounding rectangle
        this.ClientSize = InitBoundSize;

        // Passes the window itself, but AddControl uses its argument only when _userControl is
        // null, and it was set above.
        this.AddControl(this);
      }
    }

        /// <summary>
        /// Clears existing children and stacks the control's panel, the action area and the status
        /// area. For a 300x200 control, the client area becomes 300x264, the panel fills 0–200, the
        /// action area 202–236 and the status area 238–264. Only the panel stretches on resize; the
        /// bottom-anchored areas keep their height.
        /// </summary>
        private void AddButtonlessUiAreas(Control control)
        {
            _hostPanel = new Panel();
            _actionArea = new ActionArea();
            _statusArea = new StatusArea();

            Controls.Clear();
            Size hostSize = control.Size;
            int w = hostSize.Width;
            int h = hostSize.Height + ActionAreaHeight + StatusAreaHeight + 4; // + 2*2 for spacing between areas
            ClientSize = new Size(w, h);

            _hostPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _hostPanel.BackColor = SystemColors.Control;
            _hostPanel.Location = new Point(0, 0);
            _hostPanel.Name = "hostPanel";
            _hostPanel.Size = new Size(ClientSize.Width, ClientSize.Height - ActionAreaHeight - StatusAreaHeight - 4);
            _hostPanel.TabIndex = 1;

            _actionArea.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _actionArea.BackColor = SystemColors.Control;
            _actionArea.Left = 0;
            _actionArea.Top = _hostPanel.Bottom + 2;
            _actionArea.Name = "actionArea";
            _actionArea.Size = new Size(ClientSize.Width, ActionAreaHeight );
            _actionArea.TabIndex = 0;

            _statusArea.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _statusArea.Left = 0;
            _statusArea.Top = _actionArea.Bottom + 2;
            _statusArea.Name = "statusArea";
            _statusArea.Size = new Size(ClientSize.Width, StatusAreaHeight);
            _statusArea.TabIndex = 0;

            control.Dock = DockStyle.Fill;
            _hostPanel.Controls.Add(control);
            Controls.Add(_hostPanel);
            Controls.Add(_actionArea);
            Controls.Add(_statusArea);
        }


    /// <summary>
    /// Adds a Windows Presenation Foundation (WPF) control to this window.
    /// </summary>
    /// <param name="control">The Windows Presentation Foundation (WPF) control to add.</param>
    public void AddWPFControl(System.Windows.UIElement control)
    {
      // Converts the WPF desired size from device-independent units to device pixels; the size is
      // applied only when both dimensions are positive, otherwise the ElementHost keeps its
      // default size.
      Size InitBoundSize = GuiUtility.DipToDevice(GuiUtility.GetDesiredDipSize(control), control);

      this._elementHost = new ElementHost();
      this._elementHost.Child = control;

      if ((InitBoundSize.Width > 0) && (InitBoundSize.Height > 0))
        this._elementHost.ClientSize = InitBoundSize;

      this.AddWinFormsControl(this._elementHost);
    }

            /// <summary>
            /// Called from another thread, it queues itself on the UI thread with BeginInvoke and
            /// returns before the control is added.
            /// </summary>
            public void AddControl(object userControl)
    {
      if (this.InvokeRequired)
      {
        object[] args = new object[]
        {
          userControl
        };

        this.BeginInvoke(new AddControlEventHandler(this.AddControl), args);
        return;
      }

      this.SuspendLayout();

      // The argument is used only when nothing is stored yet, and then it must be a UserControl or
      // the cast throws.
      if (this._userControl == null)
        this._userControl = (UserControl)userControl;

      this._userControl.Dock = System.Windows.Forms.DockStyle.Fill;
      Size InitBoundSize = this._userControl.Size;

      this.Controls.AddRange(new Control[] {this._userControl});

      this.ResumeLayout(false);

      this._fdtService.OnAddControl(this);        

      this._fdtService.RegisterGuiOpened(this._dtmId, this._functionId, this );

      // Lets the window scroll when the docked control is larger than the client area.
      this.AutoScroll = true;
    }

    /// <summary>
    /// During a pending close request, it only records the answer and leaves notifying to the
    /// requester; otherwise it tells the service right away.
    /// </summary>
    public void CloseWindow()
    {
        if (this._closeRequested)
        {
            this._closeWindowCalled = true;
            return;
        }

        // Otherwise set only for the duration of OnCloseControl, so code reached from that call can
        // tell it came through here.
        this._closeWindowCalled = true;
        this._fdtService.OnCloseControl(this);        
        this._closeWindowCalled = false;        
    }

    public void CloseRequest()
    {
        this._closeRequested = true;
        try
        {
            // The control has to answer with call of CancelCloseRequest or CloseWindow,
            // whereby CancelCloseRequest is handled by us directly.
            // Only if the control requests for closing the window, we can unregister it.
            this._callback.CloseRequest(false);
            // Still true here means the callback answered by asking to close rather than
            // cancelling.
            if (this._closeRequested)
            {
                // Close requested -> UI process window, wait for answer.
                this.unRegisterGuiOpenedTimer.Enabled = true;
            }
            else
            {
                // Close request canceled -> StopIdle.
                this._fdtService.UnRegisterGuiOpened(this._dtmId, this._functionId);
            }
        }
        finally
        {
            // Cleared even if the callback throws, so later CloseWindow calls are not mistaken for
            // answers.
            this._closeRequested = false;
        }
    }

    /// <summary>
    /// Unlike the parameterless overload, this unregisters as soon as the callback returns,
    /// whatever the callback did.
    /// </summary>
    public void CloseRequest(bool force)
    {
        this._closeRequested = true;
        try
        {
            this._callback.CloseRequest(force);
            this._fdtService.UnRegisterGuiOpened(this._dtmId, this._functionId);
        }
        finally
        {
            this._closeRequested = false;
        }
    }
    
    private void frmActiveXWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Reset so that only a CloseWindow made during this handler counts as consent.
      this._closeWindowCalled = false;

      // Already inside a CloseRequest, so the form closes without asking the callback again.
      if (this._closeRequested)
        return;//do not call CloseRequest

      // Cancelled by default; the close goes ahead only if the callback answers with CloseWindow
      // during the call below.
      e.Cancel = true;

      try
      {
        this._closeRequested = true;
        this._callback.CloseRequest(false);
        if (this._closeWindowCalled && this._closeRequested)
          e.Cancel = false;

        if (this._closeWindowCalled && this._closeRequested)
          if (this._userControl != null)
          {
            this._userControl.Dispose();
            this._userControl = null;
          }
      }
      catch (Exception ex)
      {
        // Shows the exception message, and a Yes answer forces the close with CloseRequest(true)
        // and disposes the control.
        string s = new System.Text.StringBuilder(ex.Message).Append("\n").Append(LoadString("frmActiveX001")).ToString();
        DialogResult Rslt = MessageBox.Show(this, s, LoadString("frmActiveX002"), MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        if (Rslt == DialogResult.Yes)
        {
          this._callback.CloseRequest(true);
          e.Cancel = false;
          if (this._userControl != null)
          {
            this._userControl.Dispose();
            this._userControl = null;
          }
        }
      }
      finally
      {
        this._closeRequested = false;
      }
    }
    #endregion

    /// <summary>
    /// Returns an empty string whatever resId is given.
    /// </summary>
    internal static string LoadString(string resId)
    {
      return "";
    }

    /// <summary>
    /// Disabled first so the timer fires once per enabling.
    /// </summary>
    private void unRegisterGuiOpenedTimer_Tick(object sender, EventArgs e)
    {
        this.unRegisterGuiOpenedTimer.Enabled = false;
        this._fdtService.UnRegisterGuiOpened(this._dtmId, this._functionId);
    }

    public void ShowModal()
    {
    }
    #region ITestContext Member implementation
    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
      if (m.Msg == (int)0x14) // WM_ERASEBKGND: skip background erase
        return;

      base.WndProc(ref m);
    }

    /// <summary>
    /// Returns null for types that are not Controls, which makes the caller fall back to
    /// DTMActiveXHost. If the registry lists a RuntimeVersion such as "v4.0.30319", the leading
    /// character is dropped and the remainder compared with the running runtime; a required version
    /// higher than the current one throws.
    /// </summary>
    private static Control CreateActiveXHost(Type type)
    {
      if (!type.IsSubclassOf(typeof(Control)))
        return null;

      using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(string.Format(CultureInfo.InvariantCulture, "CLSID\\{0}\\InProcServer32", type.GUID.ToString("B"))))
      {
        if (key != null)
        {
          string runtimeVersion = (string)key.GetValue("RuntimeVersion");
          if ((runtimeVersion != null) && (Environment.Version < new Version(runtimeVersion.Substring(1))))
          {
            throw new InvalidOperationException("ActiveX needs a newer version of the .NET framework!");
          }
        }
      }

      return (Control)System.Activator.CreateInstance(type);
    }

    /// <summary>
    /// Prefers a managed wrapper for the ProgID's type and otherwise builds a DTMActiveXHost from
    /// the type's GUID.
    /// </summary>
    public object CreateActiveXHostControl(string progID)
    {
      Type activeXtype = Type.GetTypeFromProgID(progID);

      // Default GUID format, without braces, is what DTMActiveXHost receives here.
      string guid = activeXtype.GUID.ToString();

      Control activeXHost = null;

      // This tries to create a managed control wrapper for the native control (which was given its guid, empty string on failure
      activeXHost = CreateActiveXHost(activeXtype);
      if (activeXHost == null)
        activeXHost = new DTMActiveXHost(guid);
      this._activeXHost = activeXHost;


      ISupportInitialize iSupportInitialize = activeXHost as ISupportInitialize;
      if (iSupportInitialize != null)
        iSupportInitialize.BeginInit();

      try
      {
      }
      finally
      {
        if (iSupportInitialize != null)
          iSupportInitialize.EndInit();
      }

      // For a DTMActiveXHost the native OCX object is returned; a managed wrapper is returned as
      // is.
      if (activeXHost is DTMActiveXHost)
        return ((DTMActiveXHost)activeXHost).GetOcx();

      return activeXHost;
    }
    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// This method is required for Windows Form Designer support. Do not
    /// change the contents of this with the code editor.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// Runs unRegisterGuiOpenedTimer_Tick after CloseRequest enables it; it is owned by components,
    /// so disposing components disposes it.
    /// </summary>
    private Timer unRegisterGuiOpenedTimer;
    /// <summary>
    /// Uses DPI-based autoscaling at 96 DPI and enables scrolling by default.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.unRegisterGuiOpenedTimer = new System.Windows.Forms.Timer(this.components);
        this.SuspendLayout();
        // 
        // unRegisterGuiOpenedTimer
        // 
        this.unRegisterGuiOpenedTimer.Interval = 1;
        this.unRegisterGuiOpenedTimer.Tick += new System.EventHandler(this.unRegisterGuiOpenedTimer_Tick);
        // 
        // UserControlHostWindow
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.AutoScroll = true;
        this.Name = "UserControlHostWindow";
        this.Size = new System.Drawing.Size(204, 102);
        this.ResumeLayout(false);

    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Only the managed dispose path releases components, which holds the timer.
        if (disposing)
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }
        base.Dispose(disposing);
    }
    #endregion
 }
}
