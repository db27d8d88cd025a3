using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Runtime.InteropServices ;
using System.ComponentModel;
using System.Collections;

namespace Utilities.Controls
{
	/// <summary>
	/// Summary description for EditorHolder.
	/// </summary>
	public class EditorHolder : System.Windows.Forms.Form
	{
		private Control m_HostedControl;
		private Control m_ParentControl;
		private IWindowsFormsEditorService m_EditorService =null;

		private sealed class EnumChildren{
			private IntPtr m_SearchedChild = IntPtr.Zero ;
			private ArrayList m_Childs = new ArrayList() ;
			private bool m_Found = false ;

			public EnumChildren( IntPtr searchedChild )
			{
				m_SearchedChild = searchedChild ;
			}

			public bool enumChildren( IntPtr hwnd , IntPtr lparam ){
				m_Childs.Add( hwnd ) ;
				// first check if the handles are equal
				if ( hwnd.Equals(m_SearchedChild) ){
					m_Found = true ;
					// Returning false stops EnumChildWindows as soon as the target is found.
					return false ;
				}
				// then check if we are in wow64, cast to int64 and then convert to string then compare
				if ( ((IntPtr)hwnd).ToInt64().ToString() == ((IntPtr)m_SearchedChild).ToInt64().ToString() ) {
					m_Found = true ;
					return false ;
				}
				return true ;
			}

			public bool IsChildren{
				get{
					return m_Found ;
				}
			}

			public bool CheckInChildren( bool recursive ){
				if ( this.IsChildren == true ) 
					return true ;
				if ( m_Childs.Count == 0 )
					return false ;
				IntPtr [] childs = (IntPtr[])m_Childs.ToArray(typeof(IntPtr)) ;
				// Each pass clears the list before enumerating, so it keeps only the handles found
				// under the previous pass. Recursion stops when the target is found or a pass
				// yields no handles.
				m_Childs.Clear() ;
				// The delegate is held in a local so it outlives the native enumeration calls that
				// use it.
				EnumChildrenCallback ec = new EnumChildrenCallback(enumChildren) ;
				foreach ( IntPtr child in childs){
					EnumChildWindows( new HandleRef(this,child) , ec , new HandleRef(null,IntPtr.Zero) );
				}
				if ( recursive == true)
					return CheckInChildren( true ) ;
				return this.IsChildren ;
			}
		}
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		[System.Runtime.InteropServices.DllImport("user32.dll", ExactSpelling=true, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
		static extern int MsgWaitForMultipleObjects(int nCount, int pHandles, bool fWaitAll,
			int dwMilliseconds, int dwWakeMask);
		[System.Runtime.InteropServices.DllImport("user32.dll")] 
		static extern IntPtr SendMessage( IntPtr hWnd , int msg , int wParam , int lParam );
		[System.Runtime.InteropServices.DllImport("user32.dll", ExactSpelling=true )] 
		private static extern bool EnumChildWindows(HandleRef hwndParent, EnumChildrenCallback lpEnumFunc, HandleRef lParam ) ;
		[System.Runtime.InteropServices.DllImport("user32.dll" )]
		private static extern int GetWindowText( IntPtr hwnd , [System.Runtime.InteropServices.Out] string  text ,int maxcount);
		[System.Runtime.InteropServices.DllImport("user32.dll" )]
		private static extern int GetWindowTextLength( IntPtr hwnd );

		public EditorHolder(Control parentControl,IWindowsFormsEditorService editorservice)
		{
			//
			// Required for Windows Form Designer support
			//
			if ( parentControl == null )
				throw new ArgumentNullException("ParentControl");
			if ( editorservice == null )
				throw new ArgumentNullException("IWindowsFormsEditorService");

			InitializeComponent();
			ShowInTaskbar = false ;
			ControlBox = false ;
			MinimizeBox = false ;
			MaximizeBox = false;
			Text = "";
			FormBorderStyle = FormBorderStyle.None;
			Visible = false;
			Font = parentControl.Font;
			BackColor = parentControl.BackColor;
			m_ParentControl = parentControl ;
			m_EditorService = editorservice;
		}

  
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			ClientSize = new System.Drawing.Size(292, 266);
			Name = "EditorHolder";
			StartPosition = FormStartPosition.Manual;
			Text = "EditorHolder";
		}
		#endregion

		public virtual Control HostedControl{
			get{ return m_HostedControl ; }
			set{
				if ( m_HostedControl != null ){
					// Unhooks before removal so the old control's resizes no longer move this
					// form.
					m_HostedControl.Resize -= new EventHandler( OnCurrentControlResize ) ;
					Controls.Remove( m_HostedControl ) ;
					m_HostedControl = null ;
				}  
				if ( value != null ){
					Controls.Add( value ) ;
					// Adds 1 pixel per side for the WS_BORDER frame. A 200x150 control gives a
					// 202x152 form.
					Size = new Size(2+value.Width , 2+value.Height) ;
					value.Location = new Point(0,0) ;
					value.Visible = true ;
					m_HostedControl = value ;
					m_HostedControl.Resize += new EventHandler( OnCurrentControlResize ) ;
				}
				// Without a hosted control the form is disabled.
				Enabled = m_HostedControl != null ;
			}
		}

		protected override CreateParams CreateParams{
			get{
				CreateParams result = base.CreateParams ;
				// WS_EX_TOOLWINDOW keeps the window off the taskbar and the Alt+Tab list.
				result.ExStyle |= 0x00000080 ;  //WS_EX_TOOLWINDOW
				result.Style |= unchecked((int)0x80800000) ;  //WS_POPUP WS_BORDER
				if ( m_ParentControl != null ){
					// For a popup, this handle becomes the owner, which keeps the drop-down above
					// that window.
					if ( m_ParentControl.Parent != null )
						result.Parent = m_ParentControl.Parent.Handle ;
				}
				return result;
			}
		}

		private void OnCurrentControlResize(object o , EventArgs e){
			if ( m_HostedControl != null ){
				int oldWidth = Width ;
				Size = new Size(2+m_HostedControl.Width , 2+m_HostedControl.Height) ;
				// Keeps the right edge fixed while the hosted control resizes. If the width grows
				// from 100 to 140, Left moves 40 to the left.
				Left -= (Width-oldWidth) ;
			}
		}


		protected override void SetBoundsCore(int x, int y, int width, int height, System.Windows.Forms.BoundsSpecified specified) {
			if ( m_HostedControl != null ){
				// The form always follows the hosted control. The control gets the requested
				// bounds minus the border, and then its own resulting size plus 2 is used. A
				// control that adjusts its own size therefore decides the final size of the form.
				m_HostedControl.SetBounds( 0 , 0 , width-2 , height-2 ) ;
				width = m_HostedControl.Width ;
				height = m_HostedControl.Height ;
				// A ListBox left at zero height is given one item's height, so the drop-down never
				// collapses to just its border.
				if ( height == 0 && m_HostedControl is ListBox ){ //ComboBox return a good height
					height = ((ListBox)m_HostedControl).ItemHeight ;
					m_HostedControl.Height = height ;
				}
				width += 2 ;	// add border
				height += 2 ;	// add border
			}
			base.SetBoundsCore (x, y, width, height, specified);
		}

		public void DoModalLoop(){
			// Returns only once the form is hidden. Each wait lasts at most 250 ms, so Visible is
			// re-checked regularly.
			while( Visible) {
				// let windows proceed
				Application.DoEvents();
				// sleep to alleviate CPU load
				MsgWaitForMultipleObjects(1, 0, true, 250, 255);
			}
		}

		public virtual void FocusComponent(){
			if ( m_HostedControl != null ){
				if ( Visible ){
					m_HostedControl.Focus();
				}
			}
		}
		private int HighOrder(System.IntPtr Param) {
			int num1 = Param.ToInt32();
			return ((num1 >> 0x10) & 0xffff);
		}

		private int LowOrder(System.IntPtr Param) {
			int num1 = Param.ToInt32();
			return (num1 & 0xffff);
		}


		private delegate bool EnumChildrenCallback( IntPtr hwnd , IntPtr lParam ) ;
		protected override void WndProc (ref System.Windows.Forms.Message m)
		{
			if ( m.Msg == 0x0006 ){ //WM_ACTIVATE
				Control c = Control.FromHandle(m.LParam);
				// In WM_ACTIVATE, a low word of 0 means this window is losing activation, and
				// LParam then names the window gaining it. Only that case, while visible and going
				// to a window outside this form, can close the drop-down.
				if ( Visible == false || this.LowOrder(m.WParam) != 0 || ( c!= null && Contains(c) ) ){
					// if the editorHolder is not visible, or 
					// window is set to inactive,
					// or a sub-component is activated,
					// accept message
					base.WndProc (ref m);
				}else{
					if ( c == null ){
						// control doesn't exist in the framework, or window handle changed ("internal controls in controls" in .NET 2.0)
						// perhaps this control exist in the sub-controls (the dialog may contains controls )
						// enumerates all sub-controls, and check if the window is in
						// don't forget that the tree handling child can differ from m_HostedControl tree
						EnumChildren ec = new EnumChildren(m.LParam);
						// The delegate is held in a local for the same reason as in
						// CheckInChildren.
						EnumChildrenCallback ecb = new EnumChildrenCallback(ec.enumChildren) ; 
						if ( EnumChildWindows( new HandleRef(m_HostedControl, m_HostedControl.Handle), ecb , new HandleRef(null,IntPtr.Zero) ) == true ){
							if ( ec.CheckInChildren( true ) == true ){
								// we found the control somewhere in the sub-children
								base.WndProc (ref m);
								return ;
							}
						}
					}
					if ( m_HostedControl is DateTimePicker ){
						// DTM_GETMONTHCAL returns the picker's calendar window. If that calendar
						// is the window being activated, activation is allowed, and the drop-down
						// closes only if the calendar has gone afterwards.
						if ( SendMessage( m_HostedControl.Handle , 0x1008 ,0 , 0 ).Equals( m.LParam ) ){
							// if focus is the default one (typed with from the default combobox) 
							// then give it back to the structure before closing
							// sends DTM_GETMONTHCAL
							base.WndProc(ref m);
							if ( SendMessage( m_HostedControl.Handle , 0x1008 ,0 , 0 ).Equals(IntPtr.Zero) == false ){
								return ; // month cal still exists, don't close
							}
						}
					}
					// All cases failed since we are visible and window changing is unkown:  closes
					m_EditorService.CloseDropDown() ;
				}
				return ;
			}
			// A visible holder closes the drop-down instead of the form. A hidden one gets default
			// handling.
			if ( m.Msg == 0x0010 //WM_CLOSE
				&& Visible == true ){
				// user quit program, close the masked box
				m_EditorService.CloseDropDown() ;
				return ;
			}
			base.WndProc (ref m);
		}
	}
}
