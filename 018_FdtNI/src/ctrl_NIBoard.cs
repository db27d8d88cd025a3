/*
 * Declares a COM-visible Windows Forms control, derived from FdtTypeManagerGUI, that holds the
 * fields of a tabbed layout for an NI board type manager. Field initializers create three security
 * containers and a file-icon dictionary for each instance before the constructor calls
 * InitializeComponent. Dispose releases the designer container and then defers to the base class.
 * COM registration tools call the two static methods, which pass the registered Type to
 * RegistrationServices so that its categories are added or removed.
 */
namespace Fdt.NI 
{
	using System;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	using CommonServices;
	using CommonServices.InteropServices;
	using RegistrationServices = CommonServices.InteropServices.RegistrationServices;
	using CommonServices.Windows.Forms;
	using Utilities.Controls;

	using Fdt.NI;
	using Fdt.NI.Security;

	/// <summary>
	/// User control that displays NI Board Device Type Manager properties.
	/// </summary>
	[CommonServices.InteropServices.COMControl(), Guid(COM_Guid_Rel_1_1), ComVisible(true), ProgId(ProgID), ClassInterface(ClassInterfaceType.AutoDispatch)]
	public partial class ctrl_NIBoard : Fdt.Windows.Forms.FdtTypeManagerGUI
	{
		/// <summary>
		/// The Guid attribute on the class reads this constant, so it serves as the class ID that
		/// COM clients are bound to. ProgID gives a name-based lookup that resolves to the same
		/// class.
		/// </summary>
		public const string COM_Guid_Rel_1_1 = "25EF60AD-BCBF-4146-8E6B-82338CF28EBE"; // When you change the inteface, this must be new.
		public const string ProgID = "Solreria.NICommGUI";

		/// <summary>
		/// These are plain integer indices, and the values are neither contiguous nor unique across
		/// groups. For example, ICON_DEVICE_CONNECTED and ICON_BIDEVICE_CONNECTED are both 0, and
		/// both DISCONNECTED names are 1. The image chosen therefore depends only on the number,
		/// not on which group's name supplied it.
		/// </summary>
		internal const int ICON_DEVICE_CONNECTED = 0;
		internal const int ICON_DEVICE_DISCONNECTED = 1;
		internal const int ICON_DEVICE_WARNING = 2;
		internal const int ICON_DEVICE_SCANNING = 19;

		internal const int ICON_BIDEVICE_CONNECTED = 0;
		internal const int ICON_BIDEVICE_DISCONNECTED = 1;

		/// <summary>
		/// The link and container indices (6, 7, 8) fall between the device indices and ICON_BLOCK
		/// (13). Changing one value can make it collide with another name's index.
		/// </summary>
		internal const int ICON_LINK_WWW = 6;
		internal const int ICON_LINK_DOC = 7;

		internal const int ICON_BLOCK = 13;

		internal const int ICON_VFD = 18;
		internal const int ICON_CONTAINER = 8;

		/// <summary>
		/// It starts as an empty string rather than null, so string operations on it need no null
		/// check unless it is later set to null.
		/// </summary>
		private string m_QueueChars = string.Empty;

		/// <summary>
		/// These private command names come in two styles: identifiers without spaces here, and
		/// display-style phrases with spaces and slashes further down. Because they are const, each
		/// use in this class is compiled with the literal itself, so editing the text changes every
		/// use at once.
		/// </summary>
		private const string c_ChangePDTag = "ChangePDTag";
		private const string c_ChangePDAddress = "ChangePDAddress";

		private const string c_UpdateFirmware = "UpdateFirmware";

		private const string c_RequestStatistic = "Online Request Statistic";
		private const string c_ParameterStatistic = "Online Parameter Statistic";

		private const string c_EditLink = "New/Edit/Remove Links";
		private const string c_EditImages = "New/Edit/Remove Images";
		private const string c_EditDeviceComments = "Edit Device Comments";
		private const string c_EditInstanceComments = "Edit Instance Comments";

		/// <summary>
		/// This flag is static, so all instances of the control in the process share one value. It
		/// starts false, and a change made through one control is seen by every other control.
		/// </summary>
		private static bool m_fShowLicenseWarning = false;

		/// <summary>
		/// HybridDictionary stores few entries as a list and switches to a hash table as the count
		/// grows. Its keys and values are untyped objects, so callers must cast whatever they read
		/// back.
		/// </summary>
		private HybridDictionary m_fileIcons = new HybridDictionary();

		/// <summary>
		/// Each control instance gets its own three SecurityAtomRookContainer objects, created by
		/// field initializers before the constructor body runs. The fields are not readonly, so any
		/// later code in the class can replace them.
		/// </summary>
		private Fdt.NI.Security.SecurityAtomRookContainer m_FFSecurity = new SecurityAtomRookContainer();
		private Fdt.NI.Security.SecurityAtomRookContainer m_ScreenSecurity = new SecurityAtomRookContainer();
		private Fdt.NI.Security.SecurityAtomRookContainer m_GUIActionSecurity = new SecurityAtomRookContainer();

		/// <summary>
		/// This is the designer container for non-visual components. Dispose only disposes it when
		/// it is non-null, so a control whose container was never assigned disposes cleanly.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.StatusBar statusBar1;
		private CommonServices.Windows.Forms.KionTabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage_Identification;
		private System.Windows.Forms.Splitter splitter5;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Splitter splitter6;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Splitter splitter8;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RichTextBox rtxDeviceInstanceComments;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RichTextBox rtxDeviceTypeComments;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Splitter splitter7;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ListView listView_Links;
		private System.Windows.Forms.Button btnAddLink;
		private System.Windows.Forms.Button btnRemoveLink;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView listView_Images;
		private System.Windows.Forms.Button btnAddImage;
		private System.Windows.Forms.Button btnRemoveImage;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RichTextBox rtxImageDescription;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ListView listView_Details;
		private System.Windows.Forms.TabPage tabPage_Configuration;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.TabPage tabPage_LiveList;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.ListView listView_Statistic;
		private System.Windows.Forms.Button btnScheduleStatistic;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.RadioButton rbtnIsMultiChannels;
		private System.Windows.Forms.RadioButton rbtnIsNotMultiChannels;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox cbTraceLevel;
		private System.Windows.Forms.Button btnTraceFolderBrowse;
		private System.Windows.Forms.CheckBox chbInitialTraceEventLog;
		private System.Windows.Forms.CheckBox chbTraceEventLog;
		private System.Windows.Forms.CheckBox chbTraceFile;
		private System.Windows.Forms.TextBox txTraceFileName;
		private System.Windows.Forms.TextBox txTraceFolder;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.NumericUpDown nudMaxFileCount;
		private System.Windows.Forms.NumericUpDown nudMaxFileLenght;
		private System.Windows.Forms.NumericUpDown nudPDTopologyTimeOut;
		private System.Windows.Forms.NumericUpDown nudRequestTimeOut;
		private System.Windows.Forms.NumericUpDown nudRequestResponseTimeOut;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private CommonServices.Windows.Forms.ListViewGrid listViewGrid_ConfiguredDevices;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private CommonServices.Windows.Forms.ListViewGrid listViewGrid_ActualDevices;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ColumnHeader columnHeader12;
		private CommonServices.Windows.Forms.ListViewGrid listViewGrid_ActualDevicesStatistics;
		private System.Windows.Forms.ColumnHeader columnHeader13;
		private System.Windows.Forms.ColumnHeader columnHeader14;
		private System.Windows.Forms.ColumnHeader columnHeader15;
		private System.Windows.Forms.ColumnHeader columnHeader16;
		private System.Windows.Forms.ColumnHeader columnHeader17;
		private System.Windows.Forms.ColumnHeader columnHeader18;
		private System.Windows.Forms.ColumnHeader columnHeader19;
		private System.Windows.Forms.ColumnHeader columnHeader20;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Button btnOpenLink;
		private System.Windows.Forms.Button btnEditImageProps;
		private System.Windows.Forms.TabPage tabPage_Diagnostics;
		private System.Windows.Forms.ColumnHeader columnHeader21;
		private System.Windows.Forms.ColumnHeader columnHeader22;
		private System.Windows.Forms.ColumnHeader columnHeader23;
		private System.Windows.Forms.ColumnHeader columnHeader24;
		private CommonServices.Windows.Forms.ListViewGrid listViewGrid_ScheduledStats;
		private System.Windows.Forms.ColumnHeader columnHeader25;
		private System.Windows.Forms.ColumnHeader columnHeader27;
		private System.Windows.Forms.ColumnHeader columnHeader29;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Button btnDeleteStatistic;
		private System.Windows.Forms.Button btnEditStatistic;
		private System.Windows.Forms.CheckBox chbtnStatView;
		private CommonServices.Windows.Forms.KionTabControl tabControl2;
		private System.Windows.Forms.TabPage tabPage_FMSRequestsDiagnostic;
		private System.Windows.Forms.TabPage tabPage_PDParameterDiagnostic;
		private System.Windows.Forms.Splitter splitter9;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Splitter splitter4;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Button btnImgStretch;
		private System.Windows.Forms.Button btnImgNormal;
		private System.Windows.Forms.Label lbImgSize;
		private System.Windows.Forms.TabPage tabPage_OD;
		/// <summary>
		/// This Process component is held as a field like the other designer members. Whether it is
		/// disposed through components depends on it having been added to that container.
		/// </summary>
		private System.Diagnostics.Process process1;
		private Fdt.NI.Windows.Forms.ctrl_FMSStatisticChart ctrl_FMSStatisticChart1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel_DTMState;
		private System.Windows.Forms.StatusBarPanel statusBarPanel_DTMStartTime;
		/// <summary>
		/// This is the only public field among the declared controls, so code outside the class can
		/// reach this grid directly, while every other child control is private.
		/// </summary>
		public CommonServices.Windows.Forms.ListViewGrid listViewGrid_Channels;
		private System.Windows.Forms.ColumnHeader columnHeader31;
		private System.Windows.Forms.ColumnHeader columnHeader32;
		private System.Windows.Forms.ColumnHeader columnHeader33;
		private System.Windows.Forms.Button btnAddChannel;
		private System.Windows.Forms.Button btnEditChannel;
		private System.Windows.Forms.Button btnRemoveChannel;
		private System.Windows.Forms.TabPage tabPage_CommunicationDiagnostics;
		private CommonServices.Windows.Forms.ctrlCommunicationManagerWatcher ctrlCommunicationManagerWatcher1;
		private System.Windows.Forms.TabPage tabPage_ChannelDiagnostics;
		private CommonServices.Windows.Forms.ctrlTaskPoolWatcher ctrlTaskPoolWatcher1;
		private System.Windows.Forms.PictureBox pbNIBoard;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// OnlineParameters comes from the Fdt.Windows.Forms namespace, like the base class, rather
		/// than from the NI-specific forms namespace used by the statistic chart.
		/// </summary>
		private Fdt.Windows.Forms.OnlineParameters onlineParameters1;
		private CommonServices.Windows.Forms.ListViewGrid listViewGrid_LiveListChannels;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader34;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.Splitter splitter12;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.GroupBox groupBox14;
		private CommonServices.Windows.Forms.ListViewGrid listViewGrid_DiagnosticsChannels;
		private System.Windows.Forms.ColumnHeader columnHeader35;
		private System.Windows.Forms.ColumnHeader columnHeader36;
		private System.Windows.Forms.Splitter splitter3;
		private System.Windows.Forms.Splitter splitter13;
		private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.ColumnHeader columnHeader37;
		private System.Windows.Forms.ColumnHeader columnHeader38;
		private System.Windows.Forms.Splitter splitter14;
		private CommonServices.Windows.Forms.ListViewGrid listViewGrid_ChannelDiagnosticChannels;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.GroupBox groupBox16;
		private System.Windows.Forms.GroupBox groupBox17;
		private System.Windows.Forms.ColumnHeader columnHeader39;
		private System.Windows.Forms.ColumnHeader columnHeader40;
		private System.Windows.Forms.ColumnHeader columnHeader41;
		private System.Windows.Forms.Label lbMaxFileBackups;
		private System.Windows.Forms.Label lbMaxFileLenght;
		private System.Windows.Forms.Label lbTraceFileName;
		private System.Windows.Forms.Label lbTraceFolder;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ContextMenu cmenuPD;
		private System.Windows.Forms.MenuItem cmiPDProperties;
		private System.Windows.Forms.MenuItem cmiPDSetTag;
		private System.Windows.Forms.MenuItem cmiPDSetAddress;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.Button btnPDProperties;
		private System.Windows.Forms.Button btnSetPDTag;
		private System.Windows.Forms.Button btnSetPDAddress;
		private System.Windows.Forms.Splitter splitter10;
		private CommonServices.Windows.Forms.CurrencyTreeView cyTreeView_ODTopology;
		private System.Windows.Forms.Panel panelDataViewerHoster;
		private System.Windows.Forms.TabPage tabPage_Security;
		private System.Windows.Forms.ColumnHeader columnHeader26;
		private System.Windows.Forms.ColumnHeader columnHeader28;
		private System.Windows.Forms.ColumnHeader columnHeader30;
		private System.Windows.Forms.ColumnHeader columnHeader42;
		private System.Windows.Forms.ColumnHeader columnHeader43;
		/// <summary>
		/// The three TreeListView fields have a matching SecurityAtomRookContainer each: actions,
		/// screen, and GUI action security. Each view has five column headers declared after it.
		/// </summary>
		private TreeListView treeListView_Actions;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Splitter splitter11;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private TreeListView treeListView_ScreenSecurity;
		private System.Windows.Forms.ColumnHeader columnHeader44;
		private System.Windows.Forms.ColumnHeader columnHeader45;
		private System.Windows.Forms.ColumnHeader columnHeader46;
		private System.Windows.Forms.ColumnHeader columnHeader47;
		private System.Windows.Forms.ColumnHeader columnHeader48;
		private System.Windows.Forms.Splitter splitter15;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.Label label13;
		private TreeListView treeListView_GUIActionSecurity;
		private System.Windows.Forms.ColumnHeader columnHeader49;
		private System.Windows.Forms.ColumnHeader columnHeader50;
		private System.Windows.Forms.ColumnHeader columnHeader51;
		private System.Windows.Forms.ColumnHeader columnHeader52;
		private System.Windows.Forms.ColumnHeader columnHeader53;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnSetCDTag;
		private System.Windows.Forms.Button btnSetCDAddress;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.NumericUpDown nudBoardLinkID;
		private System.Windows.Forms.Button btnUpdateFirmware;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;

		/// <summary>
		/// With CharSet.Auto, the runtime binds to the Unicode or ANSI export of SetWindowLong that
		/// matches the platform. The HandleRef arguments keep their owning managed objects from
		/// being collected until the native call returns.
		/// </summary>
		[DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private static extern IntPtr SetWindowLong(HandleRef hWnd, int nIndex, HandleRef dwNewLong);

		#region Windows Form Designer generated code
		
		/// <summary>
		/// The field initializers above have already run when this body starts, so the security
		/// containers and the icon dictionary exist before InitializeComponent.
		/// </summary>
		public ctrl_NIBoard()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is true, the call came through Dispose() and managed components may
			// be released. When it is false, the call came from finalization, and only the base
			// cleanup runs.
			if( disposing)
			{
				// A null check is needed because components is only assigned if designer code
				// creates the container.
				if ( components != null )
					components.Dispose();
			}
			// This runs on both paths, so the base class always gets to release its own resources,
			// whatever the value of disposing.
			base.Dispose( disposing );
		}
		#endregion

		#region Activation / Registration
		/// <summary>
		/// COM registration tools call this static method when the assembly is registered, passing
		/// each Type being registered. It delegates to RegistrationServices to record the type's
		/// categories alongside the standard COM entries.
		/// </summary>
		[ComRegisterFunction]
		public static void RgisterClass(Type registerType)
		{
			RegistrationServices.RegisterTypeCategories(registerType);
		}

		/// <summary>
		/// This is the counterpart that registration tools invoke during unregistration. It removes
		/// the categories that RgisterClass added, so both methods must agree on the categories for
		/// the registration to be undone cleanly.
		/// </summary>
		[ComUnregisterFunction]
		public static void UnRegisterClass(Type registerType)
		{
			RegistrationServices.UnregisterTypeCategories(registerType);
		}

		#endregion

	}
}
