/*
 * Hosts a DTM's user interface control inside a WinForms container for the FDT service. AddControl
 * moves the call onto the UI thread, docks the supplied control to fill the host, tells the
 * service about it and registers the GUI as opened under the DTM and function ids. CloseWindow
 * asks the service to close the control, while CloseRequest asks the callback to close and then
 * unregisters the GUI. Two flags link these paths: a close request in progress makes CloseWindow
 * do nothing, and a CloseRequest that runs while CloseWindow is active defers unregistering to a
 * one-millisecond timer tick. The WinForms, WPF and focus members of the second host interface
 * throw NotSupportedException.
 */
#define MT

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SydaRio.FdtContainer.DbAdapter;
using OEMFDTContainer.Runtime.Callbacks;



namespace GaltaVia.FrameFccExtension.Impl
{
  public class ActiveXHostControl : UserControl, IEnvironmentWindowEx, GaltaVia.FrameInterface.IValVueActiveXHostControl
  {
    public delegate void AddControlEventHandler(Object userControl);

    private string m_dtmId;
    private string m_caption;
    private string m_functionId;
    private bool m_defaultWindow;
    private IEnvironmentWindowCallback m_callback;
    private System.Windows.Forms.UserControl m_userControl;
    private FDTService m_fdtService;
    /// <summary>
    /// Set only while the service's OnCloseControl runs, so a CloseRequest during that call can
    /// tell it is nested.
    /// </summary>
    private bool m_bCloseWindow;
    /// <summary>
    /// Set for the whole of either CloseRequest overload; the finally blocks clear it even if the
    /// callback throws.
    /// </summary>
    private bool m_bCloseRequest;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Timer unRegisterGuiOpenedTimer;

    public ActiveXHostControl(FDTService fdtService,
                                string dtmId,
                                string functionId,
                                bool defaultWindow,
                                string caption,
                                bool sizable,
                                IEnvironmentWindowCallback callback)
    {
      m_fdtService = fdtService;
      m_dtmId = dtmId;
      m_functionId = functionId;
      m_defaultWindow = defaultWindow;
      m_caption = caption;
      m_callback = callback;
      this.Sizable = sizable;

      InitializeComponent();

      Tag = m_caption;
    }
    public String DTMID
    {
      get
      {
        return m_dtmId;
      }
    }

    public bool IsDefaultWindow
    {
      get
      {
        return m_defaultWindow;
      }
    }

    public string Caption
    {
      get
      {
        return m_caption;
      }
    }

    public String FunctionID
    {
      get
      {
        return m_functionId;
      }
    }

    public void AddControl(Object userControl)
    {
      // A call from another thread is posted with BeginInvoke, so it returns before the control
      // has been added.
      if (this.InvokeRequired == true)
      {
        Object[] args = { userControl };
        this.BeginInvoke(new AddControlEventHandler(AddControl), args);
        return;
      }

      Size initSize;
      this.SuspendLayout();
      
      // save the dtm user interface
      // setup the layout
      m_userControl = (System.Windows.Forms.UserControl)userControl;
      // position at 0,0 and fill the container
      m_userControl.Dock = System.Windows.Forms.DockStyle.Fill;
      // This size becomes AutoScrollMinSize below, so the host scrolls rather than squeezing the
      // UI below its initial size.
      initSize = m_userControl.Size;
      
      // add the control to the container
      this.Controls.AddRange(new System.Windows.Forms.Control[] { m_userControl });
      this.ResumeLayout(false);
      // The GUI is registered as opened here, and the close paths unregister it under the same two
      // ids.
      m_fdtService.OnAddControl(this);
      m_fdtService.RegisterGuiOpened(m_dtmId, m_functionId, this);
      this.AutoScroll = true;
      this.AutoScrollMinSize = initSize;
    }

    public object AddActiveXControl(string progId)
    {
      return null;
    }

    public void CloseWindow()
    {
      // Do not close normal GUIs from CloseWindow if a CloseRequest in progress
      if (m_bCloseRequest == true)
      {
        return;
      }
      // The flag brackets only the service call, and is cleared right after it returns.
      m_bCloseWindow = true;
      m_fdtService.OnCloseControl(this);
      m_bCloseWindow = false;
    }

    public void CloseRequest()
    {
      m_bCloseRequest = true;
      try
      {
        m_callback.CloseRequest(false);
        if (m_bCloseWindow == true)
        {
          // Inside CloseWindow, unregistering waits for the timer's tick, which runs after the
          // current call chain has unwound.
          unRegisterGuiOpenedTimer.Enabled = true;
        }
        else
        {
          m_fdtService.UnRegisterGuiOpened(m_dtmId, m_functionId);
        }
      }
      finally
      {
        m_bCloseRequest = false;
      }
    }

    // Extended IEnvironmentWindow Interface:
    public void CloseRequest(bool force)
    {
      m_bCloseRequest = true;
      try
      {
        m_callback.CloseRequest(force);
        // Unlike the parameterless overload, this overload unregisters at once without checking
        // the close-window flag.
        m_fdtService.UnRegisterGuiOpened(m_dtmId, m_functionId);
      }
      finally
      {
        m_bCloseRequest = false;
      }
    }

    public Boolean Sizable { get; set; }

    /// <summary>
    /// The arguments arrive height first, the reverse of the usual width-then-height order.
    /// </summary>
    public void Resize(Int32 height, Int32 width)
    {
      this.Height = height;
      this.Width = width;
    }

    /// <summary>
    /// Unregister the form
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void unRegisterGuiOpenedTimer_Tick(object sender, EventArgs e)
    {
      // Disabled first so each deferred unregister fires only once.
      unRegisterGuiOpenedTimer.Enabled = false;
      m_fdtService.UnRegisterGuiOpened(m_dtmId, m_functionId);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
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
      // ActiveXHostControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.Name = "ActiveXHostControl";
      this.Size = new System.Drawing.Size(150, 163);
      this.ResumeLayout(false);

    }
    #endregion

    #region IValVueActiveXHostControl Members

    public void AddWinFormsControl(System.Windows.Forms.Control control)
    {
      throw new NotSupportedException();
    }

    public void AddWPFControl(System.Windows.UIElement control)
    {
      throw new NotSupportedException();
    }

    public void RequestFocus()
    {
      throw new NotSupportedException();
    }
    #endregion
  }
}
