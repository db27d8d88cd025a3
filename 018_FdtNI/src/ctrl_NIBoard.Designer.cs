namespace Fdt.NI {
	partial class ctrl_NIBoard {
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fdt.NI.ctrl_NIBoard));
			System.Windows.Forms.ListViewItem listViewItem22 = new System.Windows.Forms.ListViewItem("Interface");
			System.Windows.Forms.ListViewItem listViewItem23 = new System.Windows.Forms.ListViewItem("Device ID");
			System.Windows.Forms.ListViewItem listViewItem28 = new System.Windows.Forms.ListViewItem(new string[] {
            "Started",
            ""}, -1);
			System.Windows.Forms.ListViewItem listViewItem29 = new System.Windows.Forms.ListViewItem(new string[] {
            "Succeed",
            ""}, -1);
			System.Windows.Forms.ListViewItem listViewItem30 = new System.Windows.Forms.ListViewItem(new string[] {
            "Failed",
            ""}, -1);
			System.Windows.Forms.ListViewItem listViewItem31 = new System.Windows.Forms.ListViewItem(new string[] {
            "Time Out",
            ""}, -1);
			System.Windows.Forms.ListViewItem listViewItem32 = new System.Windows.Forms.ListViewItem(new string[] {
            "Response Failed",
            ""}, -1);
			System.Windows.Forms.ListViewItem listViewItem33 = new System.Windows.Forms.ListViewItem(new string[] {
            "Response TimeOut",
            ""}, -1);
			Utilities.Controls.TreeListViewItemCollection.TreeListViewItemCollectionComparer treeListViewItemCollectionComparer1 = new Utilities.Controls.TreeListViewItemCollection.TreeListViewItemCollectionComparer();
			Utilities.Controls.TreeListViewItemCollection.TreeListViewItemCollectionComparer treeListViewItemCollectionComparer2 = new Utilities.Controls.TreeListViewItemCollection.TreeListViewItemCollectionComparer();
			Utilities.Controls.TreeListViewItemCollection.TreeListViewItemCollectionComparer treeListViewItemCollectionComparer3 = new Utilities.Controls.TreeListViewItemCollection.TreeListViewItemCollectionComparer();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel_DTMState = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel_DTMStartTime = new System.Windows.Forms.StatusBarPanel();
			this.tabControl1 = new CommonServices.Windows.Forms.KionTabControl();
			this.tabPage_Identification = new System.Windows.Forms.TabPage();
			this.splitter5 = new System.Windows.Forms.Splitter();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnEditImageProps = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.listView_Images = new System.Windows.Forms.ListView();
			this.btnAddImage = new System.Windows.Forms.Button();
			this.btnRemoveImage = new System.Windows.Forms.Button();
			this.splitter7 = new System.Windows.Forms.Splitter();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnOpenLink = new System.Windows.Forms.Button();
			this.listView_Links = new System.Windows.Forms.ListView();
			this.btnAddLink = new System.Windows.Forms.Button();
			this.btnRemoveLink = new System.Windows.Forms.Button();
			this.splitter6 = new System.Windows.Forms.Splitter();
			this.panel5 = new System.Windows.Forms.Panel();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.rtxDeviceInstanceComments = new System.Windows.Forms.RichTextBox();
			this.splitter8 = new System.Windows.Forms.Splitter();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.rtxDeviceTypeComments = new System.Windows.Forms.RichTextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panel11 = new System.Windows.Forms.Panel();
			this.lbImgSize = new System.Windows.Forms.Label();
			this.btnImgNormal = new System.Windows.Forms.Button();
			this.btnImgStretch = new System.Windows.Forms.Button();
			this.splitter4 = new System.Windows.Forms.Splitter();
			this.rtxImageDescription = new System.Windows.Forms.RichTextBox();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.panel12 = new System.Windows.Forms.Panel();
			this.label17 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pbNIBoard = new System.Windows.Forms.PictureBox();
			this.listView_Details = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.label16 = new System.Windows.Forms.Label();
			this.tabPage_LiveList = new System.Windows.Forms.TabPage();
			this.panel7 = new System.Windows.Forms.Panel();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.btnUpdateFirmware = new System.Windows.Forms.Button();
			this.btnSetPDAddress = new System.Windows.Forms.Button();
			this.btnSetPDTag = new System.Windows.Forms.Button();
			this.btnPDProperties = new System.Windows.Forms.Button();
			this.listViewGrid_ActualDevices = new CommonServices.Windows.Forms.ListViewGrid();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
			this.cmenuPD = new System.Windows.Forms.ContextMenu();
			this.cmiPDProperties = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.cmiPDSetTag = new System.Windows.Forms.MenuItem();
			this.cmiPDSetAddress = new System.Windows.Forms.MenuItem();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel6 = new System.Windows.Forms.Panel();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.listViewGrid_ConfiguredDevices = new CommonServices.Windows.Forms.ListViewGrid();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.btnSetCDTag = new System.Windows.Forms.Button();
			this.btnSetCDAddress = new System.Windows.Forms.Button();
			this.splitter12 = new System.Windows.Forms.Splitter();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.listViewGrid_LiveListChannels = new CommonServices.Windows.Forms.ListViewGrid();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
			this.tabPage_Configuration = new System.Windows.Forms.TabPage();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.chbInitialTraceEventLog = new System.Windows.Forms.CheckBox();
			this.nudRequestTimeOut = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.nudRequestResponseTimeOut = new System.Windows.Forms.NumericUpDown();
			this.label14 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.nudBoardLinkID = new System.Windows.Forms.NumericUpDown();
			this.label15 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.btnRemoveChannel = new System.Windows.Forms.Button();
			this.btnEditChannel = new System.Windows.Forms.Button();
			this.btnAddChannel = new System.Windows.Forms.Button();
			this.listViewGrid_Channels = new CommonServices.Windows.Forms.ListViewGrid();
			this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.rbtnIsNotMultiChannels = new System.Windows.Forms.RadioButton();
			this.rbtnIsMultiChannels = new System.Windows.Forms.RadioButton();
			this.nudPDTopologyTimeOut = new System.Windows.Forms.NumericUpDown();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.groupBox17 = new System.Windows.Forms.GroupBox();
			this.nudMaxFileLenght = new System.Windows.Forms.NumericUpDown();
			this.nudMaxFileCount = new System.Windows.Forms.NumericUpDown();
			this.lbMaxFileBackups = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.lbMaxFileLenght = new System.Windows.Forms.Label();
			this.txTraceFolder = new System.Windows.Forms.TextBox();
			this.chbTraceEventLog = new System.Windows.Forms.CheckBox();
			this.lbTraceFileName = new System.Windows.Forms.Label();
			this.chbTraceFile = new System.Windows.Forms.CheckBox();
			this.btnTraceFolderBrowse = new System.Windows.Forms.Button();
			this.lbTraceFolder = new System.Windows.Forms.Label();
			this.txTraceFileName = new System.Windows.Forms.TextBox();
			this.cbTraceLevel = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.tabPage_Diagnostics = new System.Windows.Forms.TabPage();
			this.tabControl2 = new CommonServices.Windows.Forms.KionTabControl();
			this.tabPage_FMSRequestsDiagnostic = new System.Windows.Forms.TabPage();
			this.panel10 = new System.Windows.Forms.Panel();
			this.chbtnStatView = new System.Windows.Forms.CheckBox();
			this.listView_Statistic = new System.Windows.Forms.ListView();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.splitter9 = new System.Windows.Forms.Splitter();
			this.panel9 = new System.Windows.Forms.Panel();
			this.btnEditStatistic = new System.Windows.Forms.Button();
			this.btnDeleteStatistic = new System.Windows.Forms.Button();
			this.btnScheduleStatistic = new System.Windows.Forms.Button();
			this.listViewGrid_ScheduledStats = new CommonServices.Windows.Forms.ListViewGrid();
			this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
			this.tabPage_PDParameterDiagnostic = new System.Windows.Forms.TabPage();
			this.onlineParameters1 = new Fdt.Windows.Forms.OnlineParameters();
			this.splitter13 = new System.Windows.Forms.Splitter();
			this.panel13 = new System.Windows.Forms.Panel();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.listViewGrid_ActualDevicesStatistics = new CommonServices.Windows.Forms.ListViewGrid();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
			this.splitter3 = new System.Windows.Forms.Splitter();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.listViewGrid_DiagnosticsChannels = new CommonServices.Windows.Forms.ListViewGrid();
			this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
			this.tabPage_ChannelDiagnostics = new System.Windows.Forms.TabPage();
			this.ctrlTaskPoolWatcher1 = new CommonServices.Windows.Forms.ctrlTaskPoolWatcher();
			this.splitter14 = new System.Windows.Forms.Splitter();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.listViewGrid_ChannelDiagnosticChannels = new CommonServices.Windows.Forms.ListViewGrid();
			this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader38 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
			this.tabPage_OD = new System.Windows.Forms.TabPage();
			this.panelDataViewerHoster = new System.Windows.Forms.Panel();
			this.splitter10 = new System.Windows.Forms.Splitter();
			this.cyTreeView_ODTopology = new CommonServices.Windows.Forms.CurrencyTreeView();
			this.tabPage_CommunicationDiagnostics = new System.Windows.Forms.TabPage();
			this.ctrlCommunicationManagerWatcher1 = new CommonServices.Windows.Forms.ctrlCommunicationManagerWatcher();
			this.tabPage_Security = new System.Windows.Forms.TabPage();
			this.panel16 = new System.Windows.Forms.Panel();
			this.treeListView_GUIActionSecurity = new Utilities.Controls.TreeListView();
			this.columnHeader49 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader50 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader51 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader52 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader53 = new System.Windows.Forms.ColumnHeader();
			this.label13 = new System.Windows.Forms.Label();
			this.splitter15 = new System.Windows.Forms.Splitter();
			this.panel15 = new System.Windows.Forms.Panel();
			this.treeListView_ScreenSecurity = new Utilities.Controls.TreeListView();
			this.columnHeader44 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader46 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader47 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader48 = new System.Windows.Forms.ColumnHeader();
			this.label11 = new System.Windows.Forms.Label();
			this.splitter11 = new System.Windows.Forms.Splitter();
			this.panel14 = new System.Windows.Forms.Panel();
			this.treeListView_Actions = new Utilities.Controls.TreeListView();
			this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
			this.label9 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.process1 = new System.Diagnostics.Process();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.ctrl_FMSStatisticChart1 = new Fdt.NI.Windows.Forms.ctrl_FMSStatisticChart();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_DTMState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_DTMStartTime)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage_Identification.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel5.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.panel11.SuspendLayout();
			this.panel12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbNIBoard)).BeginInit();
			this.tabPage_LiveList.SuspendLayout();
			this.panel7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.panel6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.tabPage_Configuration.SuspendLayout();
			this.groupBox16.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudRequestTimeOut)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRequestResponseTimeOut)).BeginInit();
			this.groupBox9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudBoardLinkID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPDTopologyTimeOut)).BeginInit();
			this.groupBox13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxFileLenght)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxFileCount)).BeginInit();
			this.tabPage_Diagnostics.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tabPage_FMSRequestsDiagnostic.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel9.SuspendLayout();
			this.tabPage_PDParameterDiagnostic.SuspendLayout();
			this.panel13.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.tabPage_ChannelDiagnostics.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.tabPage_OD.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cyTreeView_ODTopology)).BeginInit();
			this.tabPage_CommunicationDiagnostics.SuspendLayout();
			this.tabPage_Security.SuspendLayout();
			this.panel16.SuspendLayout();
			this.panel15.SuspendLayout();
			this.panel14.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 549);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanel_DTMState,
            this.statusBarPanel_DTMStartTime});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(698, 22);
			this.statusBar1.TabIndex = 0;
			// 
			// statusBarPanel_DTMState
			// 
			this.statusBarPanel_DTMState.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel_DTMState.Name = "statusBarPanel_DTMState";
			this.statusBarPanel_DTMState.Text = "DTM State";
			this.statusBarPanel_DTMState.ToolTipText = "Show the current DTM state";
			this.statusBarPanel_DTMState.Width = 612;
			// 
			// statusBarPanel_DTMStartTime
			// 
			this.statusBarPanel_DTMStartTime.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.statusBarPanel_DTMStartTime.Name = "statusBarPanel_DTMStartTime";
			this.statusBarPanel_DTMStartTime.Text = "Start Time:";
			this.statusBarPanel_DTMStartTime.Width = 69;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage_Identification);
			this.tabControl1.Controls.Add(this.tabPage_LiveList);
			this.tabControl1.Controls.Add(this.tabPage_Configuration);
			this.tabControl1.Controls.Add(this.tabPage_Diagnostics);
			this.tabControl1.Controls.Add(this.tabPage_ChannelDiagnostics);
			this.tabControl1.Controls.Add(this.tabPage_OD);
			this.tabControl1.Controls.Add(this.tabPage_CommunicationDiagnostics);
			this.tabControl1.Controls.Add(this.tabPage_Security);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(698, 525);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage_Identification
			// 
			this.tabPage_Identification.AutoScroll = true;
			this.tabPage_Identification.AutoScrollMinSize = new System.Drawing.Size(616, 408);
			this.tabPage_Identification.Controls.Add(this.splitter5);
			this.tabPage_Identification.Controls.Add(this.panel3);
			this.tabPage_Identification.Controls.Add(this.panel2);
			this.tabPage_Identification.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Identification.Name = "tabPage_Identification";
			this.tabPage_Identification.Size = new System.Drawing.Size(690, 499);
			this.tabPage_Identification.TabIndex = 0;
			this.tabPage_Identification.Text = "Identification";
			// 
			// splitter5
			// 
			this.splitter5.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter5.Location = new System.Drawing.Point(0, 216);
			this.splitter5.Name = "splitter5";
			this.splitter5.Size = new System.Drawing.Size(690, 3);
			this.splitter5.TabIndex = 18;
			this.splitter5.TabStop = false;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Controls.Add(this.splitter6);
			this.panel3.Controls.Add(this.panel5);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 216);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(690, 283);
			this.panel3.TabIndex = 17;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.groupBox1);
			this.panel4.Controls.Add(this.splitter7);
			this.panel4.Controls.Add(this.groupBox2);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(690, 152);
			this.panel4.TabIndex = 9;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnEditImageProps);
			this.groupBox1.Controls.Add(this.listView_Images);
			this.groupBox1.Controls.Add(this.btnAddImage);
			this.groupBox1.Controls.Add(this.btnRemoveImage);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(323, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(367, 152);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Images";
			// 
			// btnEditImageProps
			// 
			this.btnEditImageProps.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEditImageProps.Enabled = false;
			this.btnEditImageProps.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnEditImageProps.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEditImageProps.ImageIndex = 12;
			this.btnEditImageProps.ImageList = this.imageList1;
			this.btnEditImageProps.Location = new System.Drawing.Point(131, 8);
			this.btnEditImageProps.Name = "btnEditImageProps";
			this.btnEditImageProps.Size = new System.Drawing.Size(72, 23);
			this.btnEditImageProps.TabIndex = 0;
			this.btnEditImageProps.Text = "Edit";
			this.toolTip1.SetToolTip(this.btnEditImageProps, "Edit selected image properties.");
			this.btnEditImageProps.Click += new System.EventHandler(this.btnEditImageProps_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			this.imageList1.Images.SetKeyName(6, "");
			this.imageList1.Images.SetKeyName(7, "");
			this.imageList1.Images.SetKeyName(8, "");
			this.imageList1.Images.SetKeyName(9, "");
			this.imageList1.Images.SetKeyName(10, "");
			this.imageList1.Images.SetKeyName(11, "");
			this.imageList1.Images.SetKeyName(12, "");
			this.imageList1.Images.SetKeyName(13, "");
			this.imageList1.Images.SetKeyName(14, "");
			this.imageList1.Images.SetKeyName(15, "");
			this.imageList1.Images.SetKeyName(16, "");
			this.imageList1.Images.SetKeyName(17, "");
			this.imageList1.Images.SetKeyName(18, "");
			this.imageList1.Images.SetKeyName(19, "");
			// 
			// listView_Images
			// 
			this.listView_Images.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listView_Images.FullRowSelect = true;
			this.listView_Images.HideSelection = false;
			this.listView_Images.Location = new System.Drawing.Point(2, 32);
			this.listView_Images.Name = "listView_Images";
			this.listView_Images.Size = new System.Drawing.Size(363, 116);
			this.listView_Images.TabIndex = 3;
			this.listView_Images.UseCompatibleStateImageBehavior = false;
			this.listView_Images.View = System.Windows.Forms.View.SmallIcon;
			this.listView_Images.SelectedIndexChanged += new System.EventHandler(this.listView_Images_SelectedIndexChanged);
			// 
			// btnAddImage
			// 
			this.btnAddImage.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddImage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAddImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAddImage.ImageIndex = 4;
			this.btnAddImage.ImageList = this.imageList1;
			this.btnAddImage.Location = new System.Drawing.Point(291, 8);
			this.btnAddImage.Name = "btnAddImage";
			this.btnAddImage.Size = new System.Drawing.Size(72, 23);
			this.btnAddImage.TabIndex = 2;
			this.btnAddImage.Text = "New";
			this.toolTip1.SetToolTip(this.btnAddImage, "Add new image.");
			this.btnAddImage.Click += new System.EventHandler(this.btnAddImage_Click);
			// 
			// btnRemoveImage
			// 
			this.btnRemoveImage.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRemoveImage.Enabled = false;
			this.btnRemoveImage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnRemoveImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRemoveImage.ImageIndex = 11;
			this.btnRemoveImage.ImageList = this.imageList1;
			this.btnRemoveImage.Location = new System.Drawing.Point(211, 8);
			this.btnRemoveImage.Name = "btnRemoveImage";
			this.btnRemoveImage.Size = new System.Drawing.Size(72, 23);
			this.btnRemoveImage.TabIndex = 1;
			this.btnRemoveImage.Text = "Remove";
			this.btnRemoveImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.btnRemoveImage, "Remove selected image");
			this.btnRemoveImage.Click += new System.EventHandler(this.btnRemoveImage_Click);
			// 
			// splitter7
			// 
			this.splitter7.Location = new System.Drawing.Point(320, 0);
			this.splitter7.Name = "splitter7";
			this.splitter7.Size = new System.Drawing.Size(3, 152);
			this.splitter7.TabIndex = 7;
			this.splitter7.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnOpenLink);
			this.groupBox2.Controls.Add(this.listView_Links);
			this.groupBox2.Controls.Add(this.btnAddLink);
			this.groupBox2.Controls.Add(this.btnRemoveLink);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(0, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(320, 152);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Links";
			// 
			// btnOpenLink
			// 
			this.btnOpenLink.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOpenLink.Enabled = false;
			this.btnOpenLink.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOpenLink.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOpenLink.ImageIndex = 12;
			this.btnOpenLink.ImageList = this.imageList1;
			this.btnOpenLink.Location = new System.Drawing.Point(83, 8);
			this.btnOpenLink.Name = "btnOpenLink";
			this.btnOpenLink.Size = new System.Drawing.Size(72, 23);
			this.btnOpenLink.TabIndex = 0;
			this.btnOpenLink.Text = "Edit";
			this.toolTip1.SetToolTip(this.btnOpenLink, "Edit selected link.");
			this.btnOpenLink.Click += new System.EventHandler(this.btnOpenLink_Click);
			// 
			// listView_Links
			// 
			this.listView_Links.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listView_Links.HideSelection = false;
			this.listView_Links.Location = new System.Drawing.Point(2, 32);
			this.listView_Links.Name = "listView_Links";
			this.listView_Links.Size = new System.Drawing.Size(315, 116);
			this.listView_Links.SmallImageList = this.imageList1;
			this.listView_Links.TabIndex = 3;
			this.toolTip1.SetToolTip(this.listView_Links, "Double click to open the link.");
			this.listView_Links.UseCompatibleStateImageBehavior = false;
			this.listView_Links.View = System.Windows.Forms.View.SmallIcon;
			this.listView_Links.ItemActivate += new System.EventHandler(this.listView_Links_ItemActivate);
			this.listView_Links.SelectedIndexChanged += new System.EventHandler(this.listView_Links_SelectedIndexChanged);
			// 
			// btnAddLink
			// 
			this.btnAddLink.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddLink.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAddLink.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAddLink.ImageIndex = 4;
			this.btnAddLink.ImageList = this.imageList1;
			this.btnAddLink.Location = new System.Drawing.Point(243, 8);
			this.btnAddLink.Name = "btnAddLink";
			this.btnAddLink.Size = new System.Drawing.Size(72, 23);
			this.btnAddLink.TabIndex = 2;
			this.btnAddLink.Text = "New";
			this.toolTip1.SetToolTip(this.btnAddLink, "Add new link.");
			this.btnAddLink.Click += new System.EventHandler(this.btnAddLink_Click);
			// 
			// btnRemoveLink
			// 
			this.btnRemoveLink.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRemoveLink.Enabled = false;
			this.btnRemoveLink.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnRemoveLink.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRemoveLink.ImageIndex = 11;
			this.btnRemoveLink.ImageList = this.imageList1;
			this.btnRemoveLink.Location = new System.Drawing.Point(163, 8);
			this.btnRemoveLink.Name = "btnRemoveLink";
			this.btnRemoveLink.Size = new System.Drawing.Size(72, 23);
			this.btnRemoveLink.TabIndex = 1;
			this.btnRemoveLink.Text = "Remove";
			this.btnRemoveLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.btnRemoveLink, "Remove selected link.");
			this.btnRemoveLink.Click += new System.EventHandler(this.btnRemoveLink_Click);
			// 
			// splitter6
			// 
			this.splitter6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter6.Location = new System.Drawing.Point(0, 152);
			this.splitter6.Name = "splitter6";
			this.splitter6.Size = new System.Drawing.Size(690, 3);
			this.splitter6.TabIndex = 0;
			this.splitter6.TabStop = false;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.groupBox4);
			this.panel5.Controls.Add(this.splitter8);
			this.panel5.Controls.Add(this.groupBox3);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel5.Location = new System.Drawing.Point(0, 155);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(690, 128);
			this.panel5.TabIndex = 10;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.rtxDeviceInstanceComments);
			this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			this.groupBox4.Location = new System.Drawing.Point(323, 0);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(367, 128);
			this.groupBox4.TabIndex = 8;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "NI Communication Board Instance Comments";
			// 
			// rtxDeviceInstanceComments
			// 
			this.rtxDeviceInstanceComments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtxDeviceInstanceComments.Location = new System.Drawing.Point(3, 16);
			this.rtxDeviceInstanceComments.Name = "rtxDeviceInstanceComments";
			this.rtxDeviceInstanceComments.Size = new System.Drawing.Size(361, 109);
			this.rtxDeviceInstanceComments.TabIndex = 0;
			this.rtxDeviceInstanceComments.Text = "";
			this.rtxDeviceInstanceComments.TextChanged += new System.EventHandler(this.instanceSettingsChanged);
			// 
			// splitter8
			// 
			this.splitter8.Location = new System.Drawing.Point(320, 0);
			this.splitter8.Name = "splitter8";
			this.splitter8.Size = new System.Drawing.Size(3, 128);
			this.splitter8.TabIndex = 9;
			this.splitter8.TabStop = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.rtxDeviceTypeComments);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox3.Location = new System.Drawing.Point(0, 0);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(320, 128);
			this.groupBox3.TabIndex = 7;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "NI Communication Board Comments";
			// 
			// rtxDeviceTypeComments
			// 
			this.rtxDeviceTypeComments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtxDeviceTypeComments.Location = new System.Drawing.Point(3, 16);
			this.rtxDeviceTypeComments.Name = "rtxDeviceTypeComments";
			this.rtxDeviceTypeComments.Size = new System.Drawing.Size(314, 109);
			this.rtxDeviceTypeComments.TabIndex = 0;
			this.rtxDeviceTypeComments.Text = "";
			this.rtxDeviceTypeComments.TextChanged += new System.EventHandler(this.persistedSettingsChanged);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel8);
			this.panel2.Controls.Add(this.splitter2);
			this.panel2.Controls.Add(this.panel12);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(690, 216);
			this.panel2.TabIndex = 16;
			// 
			// panel8
			// 
			this.panel8.AutoScroll = true;
			this.panel8.Controls.Add(this.pictureBox1);
			this.panel8.Controls.Add(this.panel11);
			this.panel8.Controls.Add(this.splitter4);
			this.panel8.Controls.Add(this.rtxImageDescription);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel8.Location = new System.Drawing.Point(323, 0);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(367, 216);
			this.panel8.TabIndex = 13;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(367, 165);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 9;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
			// 
			// panel11
			// 
			this.panel11.Controls.Add(this.lbImgSize);
			this.panel11.Controls.Add(this.btnImgNormal);
			this.panel11.Controls.Add(this.btnImgStretch);
			this.panel11.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel11.Location = new System.Drawing.Point(0, 165);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(367, 24);
			this.panel11.TabIndex = 13;
			// 
			// lbImgSize
			// 
			this.lbImgSize.AutoSize = true;
			this.lbImgSize.Location = new System.Drawing.Point(140, 4);
			this.lbImgSize.Name = "lbImgSize";
			this.lbImgSize.Size = new System.Drawing.Size(104, 13);
			this.lbImgSize.TabIndex = 2;
			this.lbImgSize.Text = "{Width=0, Height=0}";
			// 
			// btnImgNormal
			// 
			this.btnImgNormal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnImgNormal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnImgNormal.ImageIndex = 16;
			this.btnImgNormal.ImageList = this.imageList1;
			this.btnImgNormal.Location = new System.Drawing.Point(0, 1);
			this.btnImgNormal.Name = "btnImgNormal";
			this.btnImgNormal.Size = new System.Drawing.Size(64, 23);
			this.btnImgNormal.TabIndex = 0;
			this.btnImgNormal.Text = "Normal";
			this.btnImgNormal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnImgNormal.Click += new System.EventHandler(this.btnImgNormal_Click);
			// 
			// btnImgStretch
			// 
			this.btnImgStretch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnImgStretch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnImgStretch.ImageIndex = 15;
			this.btnImgStretch.ImageList = this.imageList1;
			this.btnImgStretch.Location = new System.Drawing.Point(68, 1);
			this.btnImgStretch.Name = "btnImgStretch";
			this.btnImgStretch.Size = new System.Drawing.Size(64, 23);
			this.btnImgStretch.TabIndex = 1;
			this.btnImgStretch.Text = "  Fit";
			this.btnImgStretch.Click += new System.EventHandler(this.btnImgStretch_Click);
			// 
			// splitter4
			// 
			this.splitter4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter4.Location = new System.Drawing.Point(0, 189);
			this.splitter4.Name = "splitter4";
			this.splitter4.Size = new System.Drawing.Size(367, 3);
			this.splitter4.TabIndex = 12;
			this.splitter4.TabStop = false;
			// 
			// rtxImageDescription
			// 
			this.rtxImageDescription.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.rtxImageDescription.Location = new System.Drawing.Point(0, 192);
			this.rtxImageDescription.Name = "rtxImageDescription";
			this.rtxImageDescription.ReadOnly = true;
			this.rtxImageDescription.Size = new System.Drawing.Size(367, 24);
			this.rtxImageDescription.TabIndex = 0;
			this.rtxImageDescription.Text = "";
			// 
			// splitter2
			// 
			this.splitter2.Location = new System.Drawing.Point(320, 0);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(3, 216);
			this.splitter2.TabIndex = 16;
			this.splitter2.TabStop = false;
			// 
			// panel12
			// 
			this.panel12.AutoScroll = true;
			this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel12.Controls.Add(this.label17);
			this.panel12.Controls.Add(this.label1);
			this.panel12.Controls.Add(this.pbNIBoard);
			this.panel12.Controls.Add(this.listView_Details);
			this.panel12.Controls.Add(this.label16);
			this.panel12.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel12.Location = new System.Drawing.Point(0, 0);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(320, 216);
			this.panel12.TabIndex = 15;
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label17.Location = new System.Drawing.Point(160, 44);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(152, 23);
			this.label17.TabIndex = 22;
			this.label17.Text = "NI FBUS Interfaces";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label1.Location = new System.Drawing.Point(160, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(152, 32);
			this.label1.TabIndex = 18;
			this.label1.Text = "Communication DTM for";
			// 
			// pbNIBoard
			// 
			this.pbNIBoard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbNIBoard.Dock = System.Windows.Forms.DockStyle.Left;
			this.pbNIBoard.Image = ((System.Drawing.Image) (resources.GetObject("pbNIBoard.Image")));
			this.pbNIBoard.Location = new System.Drawing.Point(0, 0);
			this.pbNIBoard.Name = "pbNIBoard";
			this.pbNIBoard.Size = new System.Drawing.Size(152, 142);
			this.pbNIBoard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbNIBoard.TabIndex = 14;
			this.pbNIBoard.TabStop = false;
			// 
			// listView_Details
			// 
			this.listView_Details.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.listView_Details.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.listView_Details.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			this.listView_Details.FullRowSelect = true;
			this.listView_Details.GridLines = true;
			this.listView_Details.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView_Details.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem22,
            listViewItem23});
			this.listView_Details.Location = new System.Drawing.Point(0, 142);
			this.listView_Details.Name = "listView_Details";
			this.listView_Details.Size = new System.Drawing.Size(318, 72);
			this.listView_Details.TabIndex = 0;
			this.toolTip1.SetToolTip(this.listView_Details, "Detected communication ports of the NI board.");
			this.listView_Details.UseCompatibleStateImageBehavior = false;
			this.listView_Details.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "";
			this.columnHeader1.Width = 90;
			// 
			// label16
			// 
			this.label16.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label16.Location = new System.Drawing.Point(160, 128);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(152, 16);
			this.label16.TabIndex = 16;
			this.label16.Text = "Detected NI FBUS Interfaces";
			// 
			// tabPage_LiveList
			// 
			this.tabPage_LiveList.AutoScroll = true;
			this.tabPage_LiveList.AutoScrollMinSize = new System.Drawing.Size(616, 408);
			this.tabPage_LiveList.Controls.Add(this.panel7);
			this.tabPage_LiveList.Controls.Add(this.splitter1);
			this.tabPage_LiveList.Controls.Add(this.panel6);
			this.tabPage_LiveList.Location = new System.Drawing.Point(4, 22);
			this.tabPage_LiveList.Name = "tabPage_LiveList";
			this.tabPage_LiveList.Size = new System.Drawing.Size(690, 499);
			this.tabPage_LiveList.TabIndex = 2;
			this.tabPage_LiveList.Text = "Live List";
			this.tabPage_LiveList.Visible = false;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.groupBox8);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(0, 224);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(690, 275);
			this.panel7.TabIndex = 2;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.btnUpdateFirmware);
			this.groupBox8.Controls.Add(this.btnSetPDAddress);
			this.groupBox8.Controls.Add(this.btnSetPDTag);
			this.groupBox8.Controls.Add(this.btnPDProperties);
			this.groupBox8.Controls.Add(this.listViewGrid_ActualDevices);
			this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox8.Location = new System.Drawing.Point(0, 0);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(690, 275);
			this.groupBox8.TabIndex = 2;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Actual Devices";
			// 
			// btnUpdateFirmware
			// 
			this.btnUpdateFirmware.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnUpdateFirmware.Enabled = false;
			this.btnUpdateFirmware.Location = new System.Drawing.Point(416, 251);
			this.btnUpdateFirmware.Name = "btnUpdateFirmware";
			this.btnUpdateFirmware.Size = new System.Drawing.Size(120, 23);
			this.btnUpdateFirmware.TabIndex = 4;
			this.btnUpdateFirmware.Text = "Update Firmware";
			this.btnUpdateFirmware.UseVisualStyleBackColor = true;
			this.btnUpdateFirmware.Click += new System.EventHandler(this.btnUpdateFirmware_Click);
			// 
			// btnSetPDAddress
			// 
			this.btnSetPDAddress.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSetPDAddress.Enabled = false;
			this.btnSetPDAddress.Location = new System.Drawing.Point(280, 251);
			this.btnSetPDAddress.Name = "btnSetPDAddress";
			this.btnSetPDAddress.Size = new System.Drawing.Size(120, 23);
			this.btnSetPDAddress.TabIndex = 3;
			this.btnSetPDAddress.Text = "Change PD Address Test";
			this.btnSetPDAddress.Click += new System.EventHandler(this.btnSetPDAddress_Click);
			// 
			// btnSetPDTag
			// 
			this.btnSetPDTag.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSetPDTag.Enabled = false;
			this.btnSetPDTag.Location = new System.Drawing.Point(144, 251);
			this.btnSetPDTag.Name = "btnSetPDTag";
			this.btnSetPDTag.Size = new System.Drawing.Size(120, 23);
			this.btnSetPDTag.TabIndex = 2;
			this.btnSetPDTag.Text = "Change PD Tag";
			this.btnSetPDTag.Click += new System.EventHandler(this.btnSetPDTag_Click);
			// 
			// btnPDProperties
			// 
			this.btnPDProperties.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPDProperties.Enabled = false;
			this.btnPDProperties.Location = new System.Drawing.Point(8, 251);
			this.btnPDProperties.Name = "btnPDProperties";
			this.btnPDProperties.Size = new System.Drawing.Size(120, 23);
			this.btnPDProperties.TabIndex = 1;
			this.btnPDProperties.Text = "Properties";
			this.btnPDProperties.Click += new System.EventHandler(this.btnPDProperties_Click);
			// 
			// listViewGrid_ActualDevices
			// 
			this.listViewGrid_ActualDevices.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewGrid_ActualDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader24});
			this.listViewGrid_ActualDevices.ContextMenu = this.cmenuPD;
			this.listViewGrid_ActualDevices.DataProperties = null;
			this.listViewGrid_ActualDevices.DataSource = null;
			this.listViewGrid_ActualDevices.FullRowSelect = true;
			this.listViewGrid_ActualDevices.GridLines = true;
			this.listViewGrid_ActualDevices.HideSelection = false;
			this.listViewGrid_ActualDevices.KeyProperty = null;
			this.listViewGrid_ActualDevices.Location = new System.Drawing.Point(3, 16);
			this.listViewGrid_ActualDevices.MultiSelect = false;
			this.listViewGrid_ActualDevices.Name = "listViewGrid_ActualDevices";
			this.listViewGrid_ActualDevices.Size = new System.Drawing.Size(684, 231);
			this.listViewGrid_ActualDevices.SmallImageList = this.imageList1;
			this.listViewGrid_ActualDevices.TabIndex = 0;
			this.toolTip1.SetToolTip(this.listViewGrid_ActualDevices, "Table of all detected devices connected to communication port of the selected cha" +
        "nnel.");
			this.listViewGrid_ActualDevices.UseCompatibleStateImageBehavior = false;
			this.listViewGrid_ActualDevices.View = System.Windows.Forms.View.Details;
			this.listViewGrid_ActualDevices.ItemActivate += new System.EventHandler(this.listViewGrid_ActualDevices_ItemActivate);
			this.listViewGrid_ActualDevices.SelectedIndexChanged += new System.EventHandler(this.listViewGrid_ActualDevices_SelectedIndexChanged);
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "DeviceID";
			this.columnHeader7.Width = 113;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "PDTag";
			this.columnHeader8.Width = 64;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "Address";
			this.columnHeader9.Width = 86;
			// 
			// columnHeader21
			// 
			this.columnHeader21.Text = "ManufacturerID";
			this.columnHeader21.Width = 182;
			// 
			// columnHeader22
			// 
			this.columnHeader22.Text = "deviceType";
			this.columnHeader22.Width = 122;
			// 
			// columnHeader23
			// 
			this.columnHeader23.Text = "deviceRevision";
			this.columnHeader23.Width = 52;
			// 
			// columnHeader24
			// 
			this.columnHeader24.Text = "ddRevision";
			this.columnHeader24.Width = 57;
			// 
			// cmenuPD
			// 
			this.cmenuPD.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmiPDProperties,
            this.menuItem4,
            this.cmiPDSetTag,
            this.cmiPDSetAddress});
			this.cmenuPD.Popup += new System.EventHandler(this.cmenuPD_Popup);
			// 
			// cmiPDProperties
			// 
			this.cmiPDProperties.Index = 0;
			this.cmiPDProperties.Text = "Properties";
			this.cmiPDProperties.Click += new System.EventHandler(this.cmiPDProperties_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.Text = "-";
			// 
			// cmiPDSetTag
			// 
			this.cmiPDSetTag.Index = 2;
			this.cmiPDSetTag.Text = "Change PD Tag";
			this.cmiPDSetTag.Click += new System.EventHandler(this.cmiPDSetTag_Click);
			// 
			// cmiPDSetAddress
			// 
			this.cmiPDSetAddress.Index = 3;
			this.cmiPDSetAddress.Text = "Change PD Address";
			this.cmiPDSetAddress.Click += new System.EventHandler(this.cmiPDSetAddress_Click);
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 216);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(690, 8);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.groupBox7);
			this.panel6.Controls.Add(this.splitter12);
			this.panel6.Controls.Add(this.groupBox12);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(690, 216);
			this.panel6.TabIndex = 0;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.listViewGrid_ConfiguredDevices);
			this.groupBox7.Controls.Add(this.btnSetCDTag);
			this.groupBox7.Controls.Add(this.btnSetCDAddress);
			this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox7.Location = new System.Drawing.Point(267, 0);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(423, 216);
			this.groupBox7.TabIndex = 2;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Configured Devices";
			// 
			// listViewGrid_ConfiguredDevices
			// 
			this.listViewGrid_ConfiguredDevices.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewGrid_ConfiguredDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader13,
            this.columnHeader3});
			this.listViewGrid_ConfiguredDevices.DataProperties = null;
			this.listViewGrid_ConfiguredDevices.DataSource = null;
			this.listViewGrid_ConfiguredDevices.FullRowSelect = true;
			this.listViewGrid_ConfiguredDevices.GridLines = true;
			this.listViewGrid_ConfiguredDevices.HideSelection = false;
			this.listViewGrid_ConfiguredDevices.KeyProperty = null;
			this.listViewGrid_ConfiguredDevices.Location = new System.Drawing.Point(3, 16);
			this.listViewGrid_ConfiguredDevices.MultiSelect = false;
			this.listViewGrid_ConfiguredDevices.Name = "listViewGrid_ConfiguredDevices";
			this.listViewGrid_ConfiguredDevices.Size = new System.Drawing.Size(417, 160);
			this.listViewGrid_ConfiguredDevices.TabIndex = 0;
			this.toolTip1.SetToolTip(this.listViewGrid_ConfiguredDevices, "Table of all configured devices of selected channel.");
			this.listViewGrid_ConfiguredDevices.UseCompatibleStateImageBehavior = false;
			this.listViewGrid_ConfiguredDevices.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Tag";
			this.columnHeader6.Width = 98;
			// 
			// columnHeader13
			// 
			this.columnHeader13.Text = "Address";
			this.columnHeader13.Width = 95;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Name";
			this.columnHeader3.Width = 122;
			// 
			// btnSetCDTag
			// 
			this.btnSetCDTag.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSetCDTag.Location = new System.Drawing.Point(82, 184);
			this.btnSetCDTag.Name = "btnSetCDTag";
			this.btnSetCDTag.Size = new System.Drawing.Size(96, 23);
			this.btnSetCDTag.TabIndex = 4;
			this.btnSetCDTag.Text = "Change Tag";
			this.btnSetCDTag.Click += new System.EventHandler(this.btnSetCDTag_Click);
			// 
			// btnSetCDAddress
			// 
			this.btnSetCDAddress.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSetCDAddress.Location = new System.Drawing.Point(186, 184);
			this.btnSetCDAddress.Name = "btnSetCDAddress";
			this.btnSetCDAddress.Size = new System.Drawing.Size(96, 23);
			this.btnSetCDAddress.TabIndex = 5;
			this.btnSetCDAddress.Text = "Change Address";
			this.btnSetCDAddress.Click += new System.EventHandler(this.btnSetCDAddress_Click);
			// 
			// splitter12
			// 
			this.splitter12.Location = new System.Drawing.Point(264, 0);
			this.splitter12.Name = "splitter12";
			this.splitter12.Size = new System.Drawing.Size(3, 216);
			this.splitter12.TabIndex = 19;
			this.splitter12.TabStop = false;
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.listViewGrid_LiveListChannels);
			this.groupBox12.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupBox12.Location = new System.Drawing.Point(0, 0);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(264, 216);
			this.groupBox12.TabIndex = 18;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Channels";
			// 
			// listViewGrid_LiveListChannels
			// 
			this.listViewGrid_LiveListChannels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader34,
            this.columnHeader39});
			this.listViewGrid_LiveListChannels.DataProperties = null;
			this.listViewGrid_LiveListChannels.DataSource = null;
			this.listViewGrid_LiveListChannels.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewGrid_LiveListChannels.FullRowSelect = true;
			this.listViewGrid_LiveListChannels.GridLines = true;
			this.listViewGrid_LiveListChannels.HideSelection = false;
			this.listViewGrid_LiveListChannels.KeyProperty = null;
			this.listViewGrid_LiveListChannels.Location = new System.Drawing.Point(3, 16);
			this.listViewGrid_LiveListChannels.Name = "listViewGrid_LiveListChannels";
			this.listViewGrid_LiveListChannels.Size = new System.Drawing.Size(258, 197);
			this.listViewGrid_LiveListChannels.TabIndex = 17;
			this.toolTip1.SetToolTip(this.listViewGrid_LiveListChannels, "Table of available channels. Selection of a channel controls the other information" +
        " of this screen.");
			this.listViewGrid_LiveListChannels.UseCompatibleStateImageBehavior = false;
			this.listViewGrid_LiveListChannels.View = System.Windows.Forms.View.Details;
			this.listViewGrid_LiveListChannels.SelectedIndexChanged += new System.EventHandler(this.listViewGrid_LiveListChannels_SelectedIndexChanged);
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Channel Tag";
			this.columnHeader2.Width = 101;
			// 
			// columnHeader34
			// 
			this.columnHeader34.Text = "Board Interface";
			this.columnHeader34.Width = 99;
			// 
			// columnHeader39
			// 
			this.columnHeader39.Text = "State";
			// 
			// tabPage_Configuration
			// 
			this.tabPage_Configuration.AutoScroll = true;
			this.tabPage_Configuration.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage_Configuration.Controls.Add(this.groupBox16);
			this.tabPage_Configuration.Controls.Add(this.groupBox9);
			this.tabPage_Configuration.Controls.Add(this.groupBox13);
			this.tabPage_Configuration.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Configuration.Name = "tabPage_Configuration";
			this.tabPage_Configuration.Size = new System.Drawing.Size(690, 499);
			this.tabPage_Configuration.TabIndex = 5;
			this.tabPage_Configuration.Text = "Configuration";
			this.tabPage_Configuration.Visible = false;
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.chbInitialTraceEventLog);
			this.groupBox16.Controls.Add(this.nudRequestTimeOut);
			this.groupBox16.Controls.Add(this.label7);
			this.groupBox16.Controls.Add(this.label6);
			this.groupBox16.Controls.Add(this.label5);
			this.groupBox16.Controls.Add(this.label4);
			this.groupBox16.Controls.Add(this.nudRequestResponseTimeOut);
			this.groupBox16.Controls.Add(this.label14);
			this.groupBox16.Controls.Add(this.button1);
			this.groupBox16.Location = new System.Drawing.Point(0, 4);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(616, 60);
			this.groupBox16.TabIndex = 0;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "General Settings";
			// 
			// chbInitialTraceEventLog
			// 
			this.chbInitialTraceEventLog.BackColor = System.Drawing.SystemColors.Control;
			this.chbInitialTraceEventLog.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chbInitialTraceEventLog.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chbInitialTraceEventLog.Location = new System.Drawing.Point(8, 16);
			this.chbInitialTraceEventLog.Name = "chbInitialTraceEventLog";
			this.chbInitialTraceEventLog.Size = new System.Drawing.Size(188, 16);
			this.chbInitialTraceEventLog.TabIndex = 0;
			this.chbInitialTraceEventLog.Text = "Initial Trace to System EventLog";
			this.toolTip1.SetToolTip(this.chbInitialTraceEventLog, "Enable/Disable tracing during initiation of the DTM before instance trace begins." +
        " Affects all instances of the DTM.");
			this.chbInitialTraceEventLog.UseVisualStyleBackColor = false;
			this.chbInitialTraceEventLog.CheckedChanged += new System.EventHandler(this.persistedSettingsChanged);
			// 
			// nudRequestTimeOut
			// 
			this.nudRequestTimeOut.BackColor = System.Drawing.SystemColors.Window;
			this.nudRequestTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nudRequestTimeOut.Location = new System.Drawing.Point(372, 14);
			this.nudRequestTimeOut.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
			this.nudRequestTimeOut.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			this.nudRequestTimeOut.Name = "nudRequestTimeOut";
			this.nudRequestTimeOut.Size = new System.Drawing.Size(52, 20);
			this.nudRequestTimeOut.TabIndex = 3;
			this.toolTip1.SetToolTip(this.nudRequestTimeOut, "Dedicated amount of time to process an asynchronous task.");
			this.nudRequestTimeOut.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			this.nudRequestTimeOut.ValueChanged += new System.EventHandler(this.instanceSettingsChanged);
			// 
			// label7
			// 
			this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label7.Location = new System.Drawing.Point(424, 36);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(12, 16);
			this.label7.TabIndex = 12;
			this.label7.Text = "s";
			// 
			// label6
			// 
			this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label6.Location = new System.Drawing.Point(424, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(12, 16);
			this.label6.TabIndex = 10;
			this.label6.Text = "s";
			// 
			// label5
			// 
			this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label5.Location = new System.Drawing.Point(204, 36);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(112, 16);
			this.label5.TabIndex = 2;
			this.label5.Text = "Response TimeOut *";
			this.toolTip1.SetToolTip(this.label5, "Time out of response callback. ");
			// 
			// label4
			// 
			this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label4.Location = new System.Drawing.Point(204, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(160, 16);
			this.label4.TabIndex = 1;
			this.label4.Text = "Asynchronous Task TimeOut *";
			this.toolTip1.SetToolTip(this.label4, "Dedicated amount of time to process an asynchronous task.");
			// 
			// nudRequestResponseTimeOut
			// 
			this.nudRequestResponseTimeOut.BackColor = System.Drawing.SystemColors.Window;
			this.nudRequestResponseTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nudRequestResponseTimeOut.Location = new System.Drawing.Point(372, 34);
			this.nudRequestResponseTimeOut.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
			this.nudRequestResponseTimeOut.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			this.nudRequestResponseTimeOut.Name = "nudRequestResponseTimeOut";
			this.nudRequestResponseTimeOut.Size = new System.Drawing.Size(52, 20);
			this.nudRequestResponseTimeOut.TabIndex = 4;
			this.toolTip1.SetToolTip(this.nudRequestResponseTimeOut, "Time out of response callback.");
			this.nudRequestResponseTimeOut.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			this.nudRequestResponseTimeOut.ValueChanged += new System.EventHandler(this.instanceSettingsChanged);
			// 
			// label14
			// 
			this.label14.ForeColor = System.Drawing.Color.Red;
			this.label14.Location = new System.Drawing.Point(448, 36);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(160, 16);
			this.label14.TabIndex = 15;
			this.label14.Text = "Info: * -1 means infinite timeout";
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button1.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.button1.Location = new System.Drawing.Point(528, 8);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(84, 23);
			this.button1.TabIndex = 11;
			this.button1.Text = "Set Defaults";
			this.button1.Visible = false;
			// 
			// groupBox9
			// 
			this.groupBox9.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox9.Controls.Add(this.nudBoardLinkID);
			this.groupBox9.Controls.Add(this.label15);
			this.groupBox9.Controls.Add(this.label8);
			this.groupBox9.Controls.Add(this.btnRemoveChannel);
			this.groupBox9.Controls.Add(this.btnEditChannel);
			this.groupBox9.Controls.Add(this.btnAddChannel);
			this.groupBox9.Controls.Add(this.listViewGrid_Channels);
			this.groupBox9.Controls.Add(this.label3);
			this.groupBox9.Controls.Add(this.label2);
			this.groupBox9.Controls.Add(this.rbtnIsNotMultiChannels);
			this.groupBox9.Controls.Add(this.rbtnIsMultiChannels);
			this.groupBox9.Controls.Add(this.nudPDTopologyTimeOut);
			this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			this.groupBox9.Location = new System.Drawing.Point(0, 64);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(690, 180);
			this.groupBox9.TabIndex = 1;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Communication Settings";
			// 
			// nudBoardLinkID
			// 
			this.nudBoardLinkID.Location = new System.Drawing.Point(264, 152);
			this.nudBoardLinkID.Name = "nudBoardLinkID";
			this.nudBoardLinkID.Size = new System.Drawing.Size(76, 20);
			this.nudBoardLinkID.TabIndex = 19;
			this.nudBoardLinkID.ValueChanged += new System.EventHandler(this.instanceSettingsChanged);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(220, 156);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(40, 16);
			this.label15.TabIndex = 18;
			this.label15.Text = "LinkID";
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label8.ForeColor = System.Drawing.Color.Red;
			this.label8.Location = new System.Drawing.Point(450, 148);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(236, 28);
			this.label8.TabIndex = 17;
			this.label8.Text = "Changes to channels are saved immediately to the DTM but not in the container project!";
			// 
			// btnRemoveChannel
			// 
			this.btnRemoveChannel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnRemoveChannel.Location = new System.Drawing.Point(12, 124);
			this.btnRemoveChannel.Name = "btnRemoveChannel";
			this.btnRemoveChannel.Size = new System.Drawing.Size(75, 23);
			this.btnRemoveChannel.TabIndex = 4;
			this.btnRemoveChannel.Text = "Remove";
			this.toolTip1.SetToolTip(this.btnRemoveChannel, "Delete the selected channel.");
			this.btnRemoveChannel.Click += new System.EventHandler(this.btnRemoveChannel_Click);
			// 
			// btnEditChannel
			// 
			this.btnEditChannel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnEditChannel.Location = new System.Drawing.Point(12, 96);
			this.btnEditChannel.Name = "btnEditChannel";
			this.btnEditChannel.Size = new System.Drawing.Size(75, 23);
			this.btnEditChannel.TabIndex = 3;
			this.btnEditChannel.Text = "Properties";
			this.toolTip1.SetToolTip(this.btnEditChannel, "View or Changed the properties of the channel.");
			this.btnEditChannel.Click += new System.EventHandler(this.btnEditChannel_Click);
			// 
			// btnAddChannel
			// 
			this.btnAddChannel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAddChannel.Location = new System.Drawing.Point(12, 68);
			this.btnAddChannel.Name = "btnAddChannel";
			this.btnAddChannel.Size = new System.Drawing.Size(75, 23);
			this.btnAddChannel.TabIndex = 2;
			this.btnAddChannel.Text = "New";
			this.toolTip1.SetToolTip(this.btnAddChannel, "Create new channel.");
			this.btnAddChannel.Click += new System.EventHandler(this.btnAddChannel_Click);
			// 
			// listViewGrid_Channels
			// 
			this.listViewGrid_Channels.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewGrid_Channels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader31,
            this.columnHeader32,
            this.columnHeader33});
			this.listViewGrid_Channels.DataProperties = null;
			this.listViewGrid_Channels.DataSource = null;
			this.listViewGrid_Channels.FullRowSelect = true;
			this.listViewGrid_Channels.GridLines = true;
			this.listViewGrid_Channels.HideSelection = false;
			this.listViewGrid_Channels.KeyProperty = null;
			this.listViewGrid_Channels.Location = new System.Drawing.Point(104, 16);
			this.listViewGrid_Channels.Name = "listViewGrid_Channels";
			this.listViewGrid_Channels.Size = new System.Drawing.Size(582, 132);
			this.listViewGrid_Channels.TabIndex = 16;
			this.toolTip1.SetToolTip(this.listViewGrid_Channels, "Displays the channel of the DTM");
			this.listViewGrid_Channels.UseCompatibleStateImageBehavior = false;
			this.listViewGrid_Channels.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader31
			// 
			this.columnHeader31.Text = "Channel Tag";
			this.columnHeader31.Width = 134;
			// 
			// columnHeader32
			// 
			this.columnHeader32.Text = "Board Interface";
			this.columnHeader32.Width = 136;
			// 
			// columnHeader33
			// 
			this.columnHeader33.Text = "Board Interface DeviceID";
			this.columnHeader33.Width = 213;
			// 
			// label3
			// 
			this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label3.Location = new System.Drawing.Point(192, 158);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(12, 16);
			this.label3.TabIndex = 6;
			this.label3.Text = "s";
			// 
			// label2
			// 
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point(8, 158);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(132, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "Going Online TimeOut *";
			this.toolTip1.SetToolTip(this.label2, "Time out period to establish communication with the NI board and prepare the Fdt " +
        "channels for communication.");
			// 
			// rbtnIsNotMultiChannels
			// 
			this.rbtnIsNotMultiChannels.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbtnIsNotMultiChannels.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbtnIsNotMultiChannels.Location = new System.Drawing.Point(4, 20);
			this.rbtnIsNotMultiChannels.Name = "rbtnIsNotMultiChannels";
			this.rbtnIsNotMultiChannels.Size = new System.Drawing.Size(100, 24);
			this.rbtnIsNotMultiChannels.TabIndex = 0;
			this.rbtnIsNotMultiChannels.Text = "Single Channel";
			this.toolTip1.SetToolTip(this.rbtnIsNotMultiChannels, "To select \"Single Channel\" mode only one channel must exist.");
			this.rbtnIsNotMultiChannels.CheckedChanged += new System.EventHandler(this.rbtnIsNotMultiChannels_CheckedChanged);
			// 
			// rbtnIsMultiChannels
			// 
			this.rbtnIsMultiChannels.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbtnIsMultiChannels.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbtnIsMultiChannels.Location = new System.Drawing.Point(4, 40);
			this.rbtnIsMultiChannels.Name = "rbtnIsMultiChannels";
			this.rbtnIsMultiChannels.Size = new System.Drawing.Size(100, 24);
			this.rbtnIsMultiChannels.TabIndex = 1;
			this.rbtnIsMultiChannels.Text = "Multi Channels";
			this.toolTip1.SetToolTip(this.rbtnIsMultiChannels, "In this mode the DTM can have more than one channel.");
			// 
			// nudPDTopologyTimeOut
			// 
			this.nudPDTopologyTimeOut.BackColor = System.Drawing.SystemColors.Window;
			this.nudPDTopologyTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nudPDTopologyTimeOut.Location = new System.Drawing.Point(140, 156);
			this.nudPDTopologyTimeOut.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
			this.nudPDTopologyTimeOut.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			this.nudPDTopologyTimeOut.Name = "nudPDTopologyTimeOut";
			this.nudPDTopologyTimeOut.Size = new System.Drawing.Size(52, 20);
			this.nudPDTopologyTimeOut.TabIndex = 5;
			this.toolTip1.SetToolTip(this.nudPDTopologyTimeOut, "Time out period to establish communication with the NI board and prepare the Fdt " +
        "channels for communication.");
			this.nudPDTopologyTimeOut.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			this.nudPDTopologyTimeOut.ValueChanged += new System.EventHandler(this.instanceSettingsChanged);
			// 
			// groupBox13
			// 
			this.groupBox13.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox13.Controls.Add(this.groupBox17);
			this.groupBox13.Controls.Add(this.nudMaxFileLenght);
			this.groupBox13.Controls.Add(this.nudMaxFileCount);
			this.groupBox13.Controls.Add(this.lbMaxFileBackups);
			this.groupBox13.Controls.Add(this.label12);
			this.groupBox13.Controls.Add(this.lbMaxFileLenght);
			this.groupBox13.Controls.Add(this.txTraceFolder);
			this.groupBox13.Controls.Add(this.chbTraceEventLog);
			this.groupBox13.Controls.Add(this.lbTraceFileName);
			this.groupBox13.Controls.Add(this.chbTraceFile);
			this.groupBox13.Controls.Add(this.btnTraceFolderBrowse);
			this.groupBox13.Controls.Add(this.lbTraceFolder);
			this.groupBox13.Controls.Add(this.txTraceFileName);
			this.groupBox13.Controls.Add(this.cbTraceLevel);
			this.groupBox13.Controls.Add(this.label10);
			this.groupBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			this.groupBox13.Location = new System.Drawing.Point(0, 244);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(690, 160);
			this.groupBox13.TabIndex = 10;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "Trace Settings";
			// 
			// groupBox17
			// 
			this.groupBox17.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox17.Location = new System.Drawing.Point(5, 68);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(680, 2);
			this.groupBox17.TabIndex = 17;
			this.groupBox17.TabStop = false;
			// 
			// nudMaxFileLenght
			// 
			this.nudMaxFileLenght.BackColor = System.Drawing.SystemColors.Window;
			this.nudMaxFileLenght.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nudMaxFileLenght.Increment = new decimal(new int[] {
            512,
            0,
            0,
            0});
			this.nudMaxFileLenght.Location = new System.Drawing.Point(104, 116);
			this.nudMaxFileLenght.Maximum = new decimal(new int[] {
            20971520,
            0,
            0,
            0});
			this.nudMaxFileLenght.Minimum = new decimal(new int[] {
            512,
            0,
            0,
            0});
			this.nudMaxFileLenght.Name = "nudMaxFileLenght";
			this.nudMaxFileLenght.Size = new System.Drawing.Size(116, 20);
			this.nudMaxFileLenght.TabIndex = 6;
			this.nudMaxFileLenght.ThousandsSeparator = true;
			this.toolTip1.SetToolTip(this.nudMaxFileLenght, "Max lenght of the trace file in bytes.");
			this.nudMaxFileLenght.Value = new decimal(new int[] {
            1048576,
            0,
            0,
            0});
			this.nudMaxFileLenght.ValueChanged += new System.EventHandler(this.instanceSettingsChanged);
			// 
			// nudMaxFileCount
			// 
			this.nudMaxFileCount.BackColor = System.Drawing.SystemColors.Window;
			this.nudMaxFileCount.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nudMaxFileCount.Location = new System.Drawing.Point(104, 136);
			this.nudMaxFileCount.Name = "nudMaxFileCount";
			this.nudMaxFileCount.Size = new System.Drawing.Size(60, 20);
			this.nudMaxFileCount.TabIndex = 7;
			this.toolTip1.SetToolTip(this.nudMaxFileCount, "Max number ot backup files. If maximum trace files are created then tracing conti" +
        "nues to write in cycling order and overwrites files.");
			this.nudMaxFileCount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nudMaxFileCount.ValueChanged += new System.EventHandler(this.instanceSettingsChanged);
			// 
			// lbMaxFileBackups
			// 
			this.lbMaxFileBackups.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbMaxFileBackups.Location = new System.Drawing.Point(12, 140);
			this.lbMaxFileBackups.Name = "lbMaxFileBackups";
			this.lbMaxFileBackups.Size = new System.Drawing.Size(96, 16);
			this.lbMaxFileBackups.TabIndex = 13;
			this.lbMaxFileBackups.Text = "Max File Backups";
			// 
			// label12
			// 
			this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label12.Location = new System.Drawing.Point(220, 118);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(32, 16);
			this.label12.TabIndex = 12;
			this.label12.Text = "bytes";
			// 
			// lbMaxFileLenght
			// 
			this.lbMaxFileLenght.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbMaxFileLenght.Location = new System.Drawing.Point(12, 118);
			this.lbMaxFileLenght.Name = "lbMaxFileLenght";
			this.lbMaxFileLenght.Size = new System.Drawing.Size(88, 16);
			this.lbMaxFileLenght.TabIndex = 10;
			this.lbMaxFileLenght.Text = "Max File Lenght";
			// 
			// txTraceFolder
			// 
			this.txTraceFolder.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txTraceFolder.BackColor = System.Drawing.SystemColors.Window;
			this.txTraceFolder.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txTraceFolder.Location = new System.Drawing.Point(104, 96);
			this.txTraceFolder.Name = "txTraceFolder";
			this.txTraceFolder.ReadOnly = true;
			this.txTraceFolder.Size = new System.Drawing.Size(582, 20);
			this.txTraceFolder.TabIndex = 5;
			this.toolTip1.SetToolTip(this.txTraceFolder, "Folder for the trace file.");
			this.txTraceFolder.TextChanged += new System.EventHandler(this.instanceSettingsChanged);
			// 
			// chbTraceEventLog
			// 
			this.chbTraceEventLog.BackColor = System.Drawing.SystemColors.Control;
			this.chbTraceEventLog.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chbTraceEventLog.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chbTraceEventLog.Location = new System.Drawing.Point(224, 22);
			this.chbTraceEventLog.Name = "chbTraceEventLog";
			this.chbTraceEventLog.Size = new System.Drawing.Size(156, 16);
			this.chbTraceEventLog.TabIndex = 1;
			this.chbTraceEventLog.Text = "Trace to System EventLog";
			this.toolTip1.SetToolTip(this.chbTraceEventLog, "Enable/Disable instance tracing to System EventLog.");
			this.chbTraceEventLog.UseVisualStyleBackColor = false;
			this.chbTraceEventLog.CheckedChanged += new System.EventHandler(this.instanceSettingsChanged);
			// 
			// lbTraceFileName
			// 
			this.lbTraceFileName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbTraceFileName.Location = new System.Drawing.Point(12, 80);
			this.lbTraceFileName.Name = "lbTraceFileName";
			this.lbTraceFileName.Size = new System.Drawing.Size(88, 16);
			this.lbTraceFileName.TabIndex = 2;
			this.lbTraceFileName.Text = "Trace File Name";
			// 
			// chbTraceFile
			// 
			this.chbTraceFile.BackColor = System.Drawing.SystemColors.Control;
			this.chbTraceFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chbTraceFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chbTraceFile.Location = new System.Drawing.Point(8, 52);
			this.chbTraceFile.Name = "chbTraceFile";
			this.chbTraceFile.Size = new System.Drawing.Size(88, 16);
			this.chbTraceFile.TabIndex = 2;
			this.chbTraceFile.Text = "Trace to File";
			this.toolTip1.SetToolTip(this.chbTraceFile, "Enable/Disable instance tracing to file.");
			this.chbTraceFile.UseVisualStyleBackColor = false;
			this.chbTraceFile.CheckedChanged += new System.EventHandler(this.chbTraceFile_CheckedChanged);
			// 
			// btnTraceFolderBrowse
			// 
			this.btnTraceFolderBrowse.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTraceFolderBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTraceFolderBrowse.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnTraceFolderBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnTraceFolderBrowse.ImageIndex = 8;
			this.btnTraceFolderBrowse.ImageList = this.imageList1;
			this.btnTraceFolderBrowse.Location = new System.Drawing.Point(614, 76);
			this.btnTraceFolderBrowse.Name = "btnTraceFolderBrowse";
			this.btnTraceFolderBrowse.Size = new System.Drawing.Size(72, 20);
			this.btnTraceFolderBrowse.TabIndex = 4;
			this.btnTraceFolderBrowse.Text = "Browse";
			this.btnTraceFolderBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.btnTraceFolderBrowse, "Opens browse dialog to select a trace file.");
			this.btnTraceFolderBrowse.Click += new System.EventHandler(this.btnTraceFolderBrowse_Click);
			// 
			// lbTraceFolder
			// 
			this.lbTraceFolder.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbTraceFolder.Location = new System.Drawing.Point(12, 100);
			this.lbTraceFolder.Name = "lbTraceFolder";
			this.lbTraceFolder.Size = new System.Drawing.Size(88, 16);
			this.lbTraceFolder.TabIndex = 3;
			this.lbTraceFolder.Text = "Trace Folder";
			// 
			// txTraceFileName
			// 
			this.txTraceFileName.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txTraceFileName.BackColor = System.Drawing.SystemColors.Window;
			this.txTraceFileName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txTraceFileName.Location = new System.Drawing.Point(104, 76);
			this.txTraceFileName.Name = "txTraceFileName";
			this.txTraceFileName.ReadOnly = true;
			this.txTraceFileName.Size = new System.Drawing.Size(510, 20);
			this.txTraceFileName.TabIndex = 3;
			this.toolTip1.SetToolTip(this.txTraceFileName, "File name to which writes the trace messages.");
			this.txTraceFileName.TextChanged += new System.EventHandler(this.instanceSettingsChanged);
			// 
			// cbTraceLevel
			// 
			this.cbTraceLevel.BackColor = System.Drawing.SystemColors.Window;
			this.cbTraceLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTraceLevel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbTraceLevel.Location = new System.Drawing.Point(96, 20);
			this.cbTraceLevel.Name = "cbTraceLevel";
			this.cbTraceLevel.Size = new System.Drawing.Size(100, 21);
			this.cbTraceLevel.TabIndex = 0;
			this.cbTraceLevel.SelectedIndexChanged += new System.EventHandler(this.cbTraceLevel_SelectedIndexChanged);
			this.cbTraceLevel.TextChanged += new System.EventHandler(this.instanceSettingsChanged);
			// 
			// label10
			// 
			this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label10.Location = new System.Drawing.Point(8, 24);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(88, 16);
			this.label10.TabIndex = 7;
			this.label10.Text = "Trace Level";
			// 
			// tabPage_Diagnostics
			// 
			this.tabPage_Diagnostics.AutoScroll = true;
			this.tabPage_Diagnostics.AutoScrollMinSize = new System.Drawing.Size(616, 408);
			this.tabPage_Diagnostics.Controls.Add(this.tabControl2);
			this.tabPage_Diagnostics.Controls.Add(this.splitter13);
			this.tabPage_Diagnostics.Controls.Add(this.panel13);
			this.tabPage_Diagnostics.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Diagnostics.Name = "tabPage_Diagnostics";
			this.tabPage_Diagnostics.Size = new System.Drawing.Size(690, 499);
			this.tabPage_Diagnostics.TabIndex = 3;
			this.tabPage_Diagnostics.Text = "Diagnostics";
			this.tabPage_Diagnostics.Visible = false;
			// 
			// tabControl2
			// 
			this.tabControl2.Controls.Add(this.tabPage_FMSRequestsDiagnostic);
			this.tabControl2.Controls.Add(this.tabPage_PDParameterDiagnostic);
			this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl2.Location = new System.Drawing.Point(0, 147);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(690, 352);
			this.tabControl2.TabIndex = 10;
			// 
			// tabPage_FMSRequestsDiagnostic
			// 
			this.tabPage_FMSRequestsDiagnostic.AutoScroll = true;
			this.tabPage_FMSRequestsDiagnostic.Controls.Add(this.panel10);
			this.tabPage_FMSRequestsDiagnostic.Controls.Add(this.splitter9);
			this.tabPage_FMSRequestsDiagnostic.Controls.Add(this.panel9);
			this.tabPage_FMSRequestsDiagnostic.Location = new System.Drawing.Point(4, 22);
			this.tabPage_FMSRequestsDiagnostic.Name = "tabPage_FMSRequestsDiagnostic";
			this.tabPage_FMSRequestsDiagnostic.Size = new System.Drawing.Size(682, 326);
			this.tabPage_FMSRequestsDiagnostic.TabIndex = 0;
			this.tabPage_FMSRequestsDiagnostic.Text = "User Defined FMS Requests Statistics";
			// 
			// panel10
			// 
			this.panel10.AutoScroll = true;
			this.panel10.Controls.Add(this.ctrl_FMSStatisticChart1);
			this.panel10.Controls.Add(this.chbtnStatView);
			this.panel10.Controls.Add(this.listView_Statistic);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel10.Location = new System.Drawing.Point(267, 0);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(415, 326);
			this.panel10.TabIndex = 10;
			// 
			// chbtnStatView
			// 
			this.chbtnStatView.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chbtnStatView.Appearance = System.Windows.Forms.Appearance.Button;
			this.chbtnStatView.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chbtnStatView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.chbtnStatView.ImageIndex = 14;
			this.chbtnStatView.ImageList = this.imageList1;
			this.chbtnStatView.Location = new System.Drawing.Point(349, 301);
			this.chbtnStatView.Name = "chbtnStatView";
			this.chbtnStatView.Size = new System.Drawing.Size(64, 23);
			this.chbtnStatView.TabIndex = 12;
			this.chbtnStatView.Text = "Graph";
			this.chbtnStatView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.chbtnStatView, "Change the view");
			this.chbtnStatView.CheckedChanged += new System.EventHandler(this.chbtnStatView_CheckedChanged);
			this.chbtnStatView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbtnStatView_KeyPress);
			// 
			// listView_Statistic
			// 
			this.listView_Statistic.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listView_Statistic.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5});
			this.listView_Statistic.GridLines = true;
			this.listView_Statistic.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listView_Statistic.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem28,
            listViewItem29,
            listViewItem30,
            listViewItem31,
            listViewItem32,
            listViewItem33});
			this.listView_Statistic.Location = new System.Drawing.Point(0, 0);
			this.listView_Statistic.Name = "listView_Statistic";
			this.listView_Statistic.Size = new System.Drawing.Size(415, 297);
			this.listView_Statistic.TabIndex = 1;
			this.listView_Statistic.UseCompatibleStateImageBehavior = false;
			this.listView_Statistic.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Parameter";
			this.columnHeader4.Width = 98;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Value";
			this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader5.Width = 40;
			// 
			// splitter9
			// 
			this.splitter9.Location = new System.Drawing.Point(264, 0);
			this.splitter9.Name = "splitter9";
			this.splitter9.Size = new System.Drawing.Size(3, 326);
			this.splitter9.TabIndex = 11;
			this.splitter9.TabStop = false;
			// 
			// panel9
			// 
			this.panel9.AutoScroll = true;
			this.panel9.Controls.Add(this.btnEditStatistic);
			this.panel9.Controls.Add(this.btnDeleteStatistic);
			this.panel9.Controls.Add(this.btnScheduleStatistic);
			this.panel9.Controls.Add(this.listViewGrid_ScheduledStats);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel9.Location = new System.Drawing.Point(0, 0);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(264, 326);
			this.panel9.TabIndex = 8;
			// 
			// btnEditStatistic
			// 
			this.btnEditStatistic.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnEditStatistic.Enabled = false;
			this.btnEditStatistic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnEditStatistic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEditStatistic.ImageIndex = 12;
			this.btnEditStatistic.ImageList = this.imageList1;
			this.btnEditStatistic.Location = new System.Drawing.Point(140, 301);
			this.btnEditStatistic.Name = "btnEditStatistic";
			this.btnEditStatistic.Size = new System.Drawing.Size(64, 23);
			this.btnEditStatistic.TabIndex = 9;
			this.btnEditStatistic.Text = "Edit";
			this.btnEditStatistic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.btnEditStatistic, "Edit selected statistic");
			this.btnEditStatistic.Click += new System.EventHandler(this.btnEditStatistic_Click);
			// 
			// btnDeleteStatistic
			// 
			this.btnDeleteStatistic.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDeleteStatistic.Enabled = false;
			this.btnDeleteStatistic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDeleteStatistic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDeleteStatistic.ImageIndex = 11;
			this.btnDeleteStatistic.ImageList = this.imageList1;
			this.btnDeleteStatistic.Location = new System.Drawing.Point(72, 301);
			this.btnDeleteStatistic.Name = "btnDeleteStatistic";
			this.btnDeleteStatistic.Size = new System.Drawing.Size(64, 23);
			this.btnDeleteStatistic.TabIndex = 8;
			this.btnDeleteStatistic.Text = "Delete";
			this.btnDeleteStatistic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.btnDeleteStatistic, "Remove selected statistic");
			this.btnDeleteStatistic.Click += new System.EventHandler(this.btnDeleteStatistic_Click);
			// 
			// btnScheduleStatistic
			// 
			this.btnScheduleStatistic.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnScheduleStatistic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnScheduleStatistic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnScheduleStatistic.ImageIndex = 13;
			this.btnScheduleStatistic.ImageList = this.imageList1;
			this.btnScheduleStatistic.Location = new System.Drawing.Point(4, 301);
			this.btnScheduleStatistic.Name = "btnScheduleStatistic";
			this.btnScheduleStatistic.Size = new System.Drawing.Size(64, 23);
			this.btnScheduleStatistic.TabIndex = 6;
			this.btnScheduleStatistic.Text = "New";
			this.btnScheduleStatistic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.btnScheduleStatistic, "Schedule new statistic");
			this.btnScheduleStatistic.Click += new System.EventHandler(this.btnScheduleStatistic_Click);
			// 
			// listViewGrid_ScheduledStats
			// 
			this.listViewGrid_ScheduledStats.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewGrid_ScheduledStats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader25,
            this.columnHeader27,
            this.columnHeader29});
			this.listViewGrid_ScheduledStats.DataProperties = null;
			this.listViewGrid_ScheduledStats.DataSource = null;
			this.listViewGrid_ScheduledStats.FullRowSelect = true;
			this.listViewGrid_ScheduledStats.GridLines = true;
			this.listViewGrid_ScheduledStats.HideSelection = false;
			this.listViewGrid_ScheduledStats.KeyProperty = null;
			this.listViewGrid_ScheduledStats.Location = new System.Drawing.Point(0, 0);
			this.listViewGrid_ScheduledStats.MultiSelect = false;
			this.listViewGrid_ScheduledStats.Name = "listViewGrid_ScheduledStats";
			this.listViewGrid_ScheduledStats.Size = new System.Drawing.Size(264, 297);
			this.listViewGrid_ScheduledStats.TabIndex = 7;
			this.toolTip1.SetToolTip(this.listViewGrid_ScheduledStats, "Scheduled statistics of the selected channel.");
			this.listViewGrid_ScheduledStats.UseCompatibleStateImageBehavior = false;
			this.listViewGrid_ScheduledStats.View = System.Windows.Forms.View.Details;
			this.listViewGrid_ScheduledStats.ItemActivate += new System.EventHandler(this.listViewGrid_ScheduledStats_ItemActivate);
			this.listViewGrid_ScheduledStats.SelectedIndexChanged += new System.EventHandler(this.listViewGrid_ScheduledStats_SelectedIndexChanged);
			// 
			// columnHeader25
			// 
			this.columnHeader25.Text = "Name";
			this.columnHeader25.Width = 94;
			// 
			// columnHeader27
			// 
			this.columnHeader27.Text = "Next Run";
			this.columnHeader27.Width = 105;
			// 
			// columnHeader29
			// 
			this.columnHeader29.Text = "Status";
			// 
			// tabPage_PDParameterDiagnostic
			// 
			this.tabPage_PDParameterDiagnostic.Controls.Add(this.onlineParameters1);
			this.tabPage_PDParameterDiagnostic.Location = new System.Drawing.Point(4, 22);
			this.tabPage_PDParameterDiagnostic.Name = "tabPage_PDParameterDiagnostic";
			this.tabPage_PDParameterDiagnostic.Size = new System.Drawing.Size(682, 326);
			this.tabPage_PDParameterDiagnostic.TabIndex = 1;
			this.tabPage_PDParameterDiagnostic.Text = "Actual Devices - Parameter Diagnostics";
			// 
			// onlineParameters1
			// 
			this.onlineParameters1.AutoScroll = true;
			this.onlineParameters1.AutoScrollMinSize = new System.Drawing.Size(416, 236);
			this.onlineParameters1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.onlineParameters1.Enabled = false;
			this.onlineParameters1.Location = new System.Drawing.Point(0, 0);
			this.onlineParameters1.Name = "onlineParameters1";
			this.onlineParameters1.PhysicalDevice = null;
			this.onlineParameters1.Size = new System.Drawing.Size(682, 326);
			this.onlineParameters1.TabIndex = 0;
			// 
			// splitter13
			// 
			this.splitter13.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter13.Location = new System.Drawing.Point(0, 144);
			this.splitter13.Name = "splitter13";
			this.splitter13.Size = new System.Drawing.Size(690, 3);
			this.splitter13.TabIndex = 12;
			this.splitter13.TabStop = false;
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.groupBox5);
			this.panel13.Controls.Add(this.splitter3);
			this.panel13.Controls.Add(this.groupBox14);
			this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel13.Location = new System.Drawing.Point(0, 0);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(690, 144);
			this.panel13.TabIndex = 11;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.listViewGrid_ActualDevicesStatistics);
			this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox5.Location = new System.Drawing.Point(211, 0);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(479, 144);
			this.groupBox5.TabIndex = 8;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Actual Devices - FMS Request Statistic";
			// 
			// listViewGrid_ActualDevicesStatistics
			// 
			this.listViewGrid_ActualDevicesStatistics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20});
			this.listViewGrid_ActualDevicesStatistics.DataProperties = null;
			this.listViewGrid_ActualDevicesStatistics.DataSource = null;
			this.listViewGrid_ActualDevicesStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewGrid_ActualDevicesStatistics.FullRowSelect = true;
			this.listViewGrid_ActualDevicesStatistics.GridLines = true;
			this.listViewGrid_ActualDevicesStatistics.HideSelection = false;
			this.listViewGrid_ActualDevicesStatistics.KeyProperty = null;
			this.listViewGrid_ActualDevicesStatistics.Location = new System.Drawing.Point(3, 16);
			this.listViewGrid_ActualDevicesStatistics.MultiSelect = false;
			this.listViewGrid_ActualDevicesStatistics.Name = "listViewGrid_ActualDevicesStatistics";
			this.listViewGrid_ActualDevicesStatistics.Size = new System.Drawing.Size(473, 125);
			this.listViewGrid_ActualDevicesStatistics.SmallImageList = this.imageList1;
			this.listViewGrid_ActualDevicesStatistics.TabIndex = 1;
			this.toolTip1.SetToolTip(this.listViewGrid_ActualDevicesStatistics, "Statistics about actual devices.");
			this.listViewGrid_ActualDevicesStatistics.UseCompatibleStateImageBehavior = false;
			this.listViewGrid_ActualDevicesStatistics.View = System.Windows.Forms.View.Details;
			this.listViewGrid_ActualDevicesStatistics.ItemActivate += new System.EventHandler(this.listViewGrid_ActualDevicesStatistics_ItemActivate);
			this.listViewGrid_ActualDevicesStatistics.SelectedIndexChanged += new System.EventHandler(this.listViewGrid_ActualDevicesStatistics_SelectedIndexChanged);
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "DeviceID";
			this.columnHeader10.Width = 62;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "PDTag";
			this.columnHeader11.Width = 55;
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "Address";
			this.columnHeader12.Width = 52;
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "PD Failers";
			// 
			// columnHeader15
			// 
			this.columnHeader15.Text = "Started";
			this.columnHeader15.Width = 48;
			// 
			// columnHeader16
			// 
			this.columnHeader16.Text = "Succeed";
			this.columnHeader16.Width = 55;
			// 
			// columnHeader17
			// 
			this.columnHeader17.Text = "Failed";
			this.columnHeader17.Width = 43;
			// 
			// columnHeader18
			// 
			this.columnHeader18.Text = "TimedOut";
			// 
			// columnHeader19
			// 
			this.columnHeader19.Text = "ResponseFailed";
			// 
			// columnHeader20
			// 
			this.columnHeader20.Text = "ResponseTimedOut";
			// 
			// splitter3
			// 
			this.splitter3.Location = new System.Drawing.Point(208, 0);
			this.splitter3.Name = "splitter3";
			this.splitter3.Size = new System.Drawing.Size(3, 144);
			this.splitter3.TabIndex = 20;
			this.splitter3.TabStop = false;
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.listViewGrid_DiagnosticsChannels);
			this.groupBox14.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupBox14.Location = new System.Drawing.Point(0, 0);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(208, 144);
			this.groupBox14.TabIndex = 19;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "Channels";
			// 
			// listViewGrid_DiagnosticsChannels
			// 
			this.listViewGrid_DiagnosticsChannels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader35,
            this.columnHeader36,
            this.columnHeader40});
			this.listViewGrid_DiagnosticsChannels.DataProperties = null;
			this.listViewGrid_DiagnosticsChannels.DataSource = null;
			this.listViewGrid_DiagnosticsChannels.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewGrid_DiagnosticsChannels.FullRowSelect = true;
			this.listViewGrid_DiagnosticsChannels.GridLines = true;
			this.listViewGrid_DiagnosticsChannels.HideSelection = false;
			this.listViewGrid_DiagnosticsChannels.KeyProperty = null;
			this.listViewGrid_DiagnosticsChannels.Location = new System.Drawing.Point(3, 16);
			this.listViewGrid_DiagnosticsChannels.Name = "listViewGrid_DiagnosticsChannels";
			this.listViewGrid_DiagnosticsChannels.Size = new System.Drawing.Size(202, 125);
			this.listViewGrid_DiagnosticsChannels.TabIndex = 17;
			this.toolTip1.SetToolTip(this.listViewGrid_DiagnosticsChannels, "Table of available channels. Selection of a channel controls the other information" +
        " of this screen.");
			this.listViewGrid_DiagnosticsChannels.UseCompatibleStateImageBehavior = false;
			this.listViewGrid_DiagnosticsChannels.View = System.Windows.Forms.View.Details;
			this.listViewGrid_DiagnosticsChannels.SelectedIndexChanged += new System.EventHandler(this.listViewGrid_DiagnosticsChannels_SelectedIndexChanged);
			// 
			// columnHeader35
			// 
			this.columnHeader35.Text = "Channel Tag";
			this.columnHeader35.Width = 91;
			// 
			// columnHeader36
			// 
			this.columnHeader36.Text = "Board Interface";
			this.columnHeader36.Width = 85;
			// 
			// columnHeader40
			// 
			this.columnHeader40.Text = "State";
			// 
			// tabPage_ChannelDiagnostics
			// 
			this.tabPage_ChannelDiagnostics.Controls.Add(this.ctrlTaskPoolWatcher1);
			this.tabPage_ChannelDiagnostics.Controls.Add(this.splitter14);
			this.tabPage_ChannelDiagnostics.Controls.Add(this.groupBox15);
			this.tabPage_ChannelDiagnostics.Location = new System.Drawing.Point(4, 22);
			this.tabPage_ChannelDiagnostics.Name = "tabPage_ChannelDiagnostics";
			this.tabPage_ChannelDiagnostics.Size = new System.Drawing.Size(690, 499);
			this.tabPage_ChannelDiagnostics.TabIndex = 8;
			this.tabPage_ChannelDiagnostics.Text = "Channels Monitor";
			// 
			// ctrlTaskPoolWatcher1
			// 
			this.ctrlTaskPoolWatcher1.Caption = "Communication Channel Task Pool Watcher";
			this.ctrlTaskPoolWatcher1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlTaskPoolWatcher1.Location = new System.Drawing.Point(0, 83);
			this.ctrlTaskPoolWatcher1.Name = "ctrlTaskPoolWatcher1";
			this.ctrlTaskPoolWatcher1.Size = new System.Drawing.Size(690, 416);
			this.ctrlTaskPoolWatcher1.TabIndex = 0;
			this.ctrlTaskPoolWatcher1.TaskPool = null;
			this.toolTip1.SetToolTip(this.ctrlTaskPoolWatcher1, "Double click to view the task properties");
			// 
			// splitter14
			// 
			this.splitter14.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter14.Location = new System.Drawing.Point(0, 80);
			this.splitter14.Name = "splitter14";
			this.splitter14.Size = new System.Drawing.Size(690, 3);
			this.splitter14.TabIndex = 20;
			this.splitter14.TabStop = false;
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.listViewGrid_ChannelDiagnosticChannels);
			this.groupBox15.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox15.Location = new System.Drawing.Point(0, 0);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(690, 80);
			this.groupBox15.TabIndex = 19;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "Channels";
			// 
			// listViewGrid_ChannelDiagnosticChannels
			// 
			this.listViewGrid_ChannelDiagnosticChannels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader37,
            this.columnHeader38,
            this.columnHeader41});
			this.listViewGrid_ChannelDiagnosticChannels.DataProperties = null;
			this.listViewGrid_ChannelDiagnosticChannels.DataSource = null;
			this.listViewGrid_ChannelDiagnosticChannels.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewGrid_ChannelDiagnosticChannels.FullRowSelect = true;
			this.listViewGrid_ChannelDiagnosticChannels.GridLines = true;
			this.listViewGrid_ChannelDiagnosticChannels.HideSelection = false;
			this.listViewGrid_ChannelDiagnosticChannels.KeyProperty = null;
			this.listViewGrid_ChannelDiagnosticChannels.Location = new System.Drawing.Point(3, 16);
			this.listViewGrid_ChannelDiagnosticChannels.Name = "listViewGrid_ChannelDiagnosticChannels";
			this.listViewGrid_ChannelDiagnosticChannels.Size = new System.Drawing.Size(684, 61);
			this.listViewGrid_ChannelDiagnosticChannels.TabIndex = 17;
			this.toolTip1.SetToolTip(this.listViewGrid_ChannelDiagnosticChannels, "Table of available channels. Selection of a channel controls the other information" +
        " of this screen.");
			this.listViewGrid_ChannelDiagnosticChannels.UseCompatibleStateImageBehavior = false;
			this.listViewGrid_ChannelDiagnosticChannels.View = System.Windows.Forms.View.Details;
			this.listViewGrid_ChannelDiagnosticChannels.SelectedIndexChanged += new System.EventHandler(this.listViewGrid_ChannelDiagnosticChannels_SelectedIndexChanged);
			// 
			// columnHeader37
			// 
			this.columnHeader37.Text = "Channel Tag";
			this.columnHeader37.Width = 127;
			// 
			// columnHeader38
			// 
			this.columnHeader38.Text = "Board Interface";
			this.columnHeader38.Width = 124;
			// 
			// columnHeader41
			// 
			this.columnHeader41.Text = "State";
			// 
			// tabPage_OD
			// 
			this.tabPage_OD.AutoScroll = true;
			this.tabPage_OD.Controls.Add(this.panelDataViewerHoster);
			this.tabPage_OD.Controls.Add(this.splitter10);
			this.tabPage_OD.Controls.Add(this.cyTreeView_ODTopology);
			this.tabPage_OD.Location = new System.Drawing.Point(4, 22);
			this.tabPage_OD.Name = "tabPage_OD";
			this.tabPage_OD.Size = new System.Drawing.Size(690, 499);
			this.tabPage_OD.TabIndex = 6;
			this.tabPage_OD.Text = "Static Dictionary";
			// 
			// panelDataViewerHoster
			// 
			this.panelDataViewerHoster.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDataViewerHoster.Location = new System.Drawing.Point(259, 0);
			this.panelDataViewerHoster.Name = "panelDataViewerHoster";
			this.panelDataViewerHoster.Size = new System.Drawing.Size(431, 499);
			this.panelDataViewerHoster.TabIndex = 2;
			// 
			// splitter10
			// 
			this.splitter10.Location = new System.Drawing.Point(256, 0);
			this.splitter10.Name = "splitter10";
			this.splitter10.Size = new System.Drawing.Size(3, 499);
			this.splitter10.TabIndex = 1;
			this.splitter10.TabStop = false;
			// 
			// cyTreeView_ODTopology
			// 
			this.cyTreeView_ODTopology.BindinManagerSynchronization = false;
			this.cyTreeView_ODTopology.Caption = null;
			this.cyTreeView_ODTopology.DataMember = null;
			this.cyTreeView_ODTopology.DataSource = null;
			this.cyTreeView_ODTopology.Dock = System.Windows.Forms.DockStyle.Left;
			this.cyTreeView_ODTopology.FullRowSelect = true;
			this.cyTreeView_ODTopology.HideSelection = false;
			this.cyTreeView_ODTopology.HotTracking = true;
			this.cyTreeView_ODTopology.ImageIndex = 0;
			this.cyTreeView_ODTopology.ImageList = this.imageList1;
			this.cyTreeView_ODTopology.Location = new System.Drawing.Point(0, 0);
			this.cyTreeView_ODTopology.Name = "cyTreeView_ODTopology";
			this.cyTreeView_ODTopology.SelectedImageIndex = 0;
			this.cyTreeView_ODTopology.Size = new System.Drawing.Size(256, 499);
			this.cyTreeView_ODTopology.TabIndex = 0;
			this.cyTreeView_ODTopology.XmlSchema = null;
			this.cyTreeView_ODTopology.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.cyTreeView_ODTopology_AfterSelect);
			// 
			// tabPage_CommunicationDiagnostics
			// 
			this.tabPage_CommunicationDiagnostics.Controls.Add(this.ctrlCommunicationManagerWatcher1);
			this.tabPage_CommunicationDiagnostics.Location = new System.Drawing.Point(4, 22);
			this.tabPage_CommunicationDiagnostics.Name = "tabPage_CommunicationDiagnostics";
			this.tabPage_CommunicationDiagnostics.Size = new System.Drawing.Size(690, 499);
			this.tabPage_CommunicationDiagnostics.TabIndex = 7;
			this.tabPage_CommunicationDiagnostics.Text = "Communications Monitor";
			// 
			// ctrlCommunicationManagerWatcher1
			// 
			this.ctrlCommunicationManagerWatcher1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCommunicationManagerWatcher1.Location = new System.Drawing.Point(0, 0);
			this.ctrlCommunicationManagerWatcher1.Name = "ctrlCommunicationManagerWatcher1";
			this.ctrlCommunicationManagerWatcher1.Size = new System.Drawing.Size(690, 499);
			this.ctrlCommunicationManagerWatcher1.TabIndex = 0;
			// 
			// tabPage_Security
			// 
			this.tabPage_Security.Controls.Add(this.panel16);
			this.tabPage_Security.Controls.Add(this.splitter15);
			this.tabPage_Security.Controls.Add(this.panel15);
			this.tabPage_Security.Controls.Add(this.splitter11);
			this.tabPage_Security.Controls.Add(this.panel14);
			this.tabPage_Security.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Security.Name = "tabPage_Security";
			this.tabPage_Security.Size = new System.Drawing.Size(690, 499);
			this.tabPage_Security.TabIndex = 9;
			this.tabPage_Security.Text = "Security";
			// 
			// panel16
			// 
			this.panel16.Controls.Add(this.treeListView_GUIActionSecurity);
			this.panel16.Controls.Add(this.label13);
			this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel16.Location = new System.Drawing.Point(0, 275);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(690, 224);
			this.panel16.TabIndex = 5;
			// 
			// treeListView_GUIActionSecurity
			// 
			this.treeListView_GUIActionSecurity.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader49,
            this.columnHeader50,
            this.columnHeader51,
            this.columnHeader52,
            this.columnHeader53});
			treeListViewItemCollectionComparer1.Column = 0;
			treeListViewItemCollectionComparer1.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.treeListView_GUIActionSecurity.Comparer = treeListViewItemCollectionComparer1;
			this.treeListView_GUIActionSecurity.DataProperties = null;
			this.treeListView_GUIActionSecurity.DataSource = null;
			this.treeListView_GUIActionSecurity.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeListView_GUIActionSecurity.GridLines = true;
			this.treeListView_GUIActionSecurity.HideSelection = false;
			this.treeListView_GUIActionSecurity.KeyProperty = null;
			this.treeListView_GUIActionSecurity.LabelEdit = true;
			this.treeListView_GUIActionSecurity.ListProperty = null;
			this.treeListView_GUIActionSecurity.Location = new System.Drawing.Point(0, 23);
			this.treeListView_GUIActionSecurity.Name = "treeListView_GUIActionSecurity";
			this.treeListView_GUIActionSecurity.ShowPlusMinus = false;
			this.treeListView_GUIActionSecurity.Size = new System.Drawing.Size(690, 201);
			this.treeListView_GUIActionSecurity.TabIndex = 4;
			this.treeListView_GUIActionSecurity.UseCompatibleStateImageBehavior = false;
			// 
			// columnHeader49
			// 
			this.columnHeader49.Text = "GUI Action";
			this.columnHeader49.Width = 175;
			// 
			// columnHeader50
			// 
			this.columnHeader50.Text = "Observer";
			this.columnHeader50.Width = 73;
			// 
			// columnHeader51
			// 
			this.columnHeader51.Text = "Operator";
			this.columnHeader51.Width = 77;
			// 
			// columnHeader52
			// 
			this.columnHeader52.Text = "Maintenance";
			this.columnHeader52.Width = 79;
			// 
			// columnHeader53
			// 
			this.columnHeader53.Text = "Planning";
			this.columnHeader53.Width = 73;
			// 
			// label13
			// 
			this.label13.Dock = System.Windows.Forms.DockStyle.Top;
			this.label13.Location = new System.Drawing.Point(0, 0);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(690, 23);
			this.label13.TabIndex = 3;
			this.label13.Text = "GUI Actions";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// splitter15
			// 
			this.splitter15.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter15.Location = new System.Drawing.Point(0, 272);
			this.splitter15.Name = "splitter15";
			this.splitter15.Size = new System.Drawing.Size(690, 3);
			this.splitter15.TabIndex = 4;
			this.splitter15.TabStop = false;
			// 
			// panel15
			// 
			this.panel15.Controls.Add(this.treeListView_ScreenSecurity);
			this.panel15.Controls.Add(this.label11);
			this.panel15.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel15.Location = new System.Drawing.Point(0, 147);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(690, 125);
			this.panel15.TabIndex = 3;
			// 
			// treeListView_ScreenSecurity
			// 
			this.treeListView_ScreenSecurity.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader44,
            this.columnHeader45,
            this.columnHeader46,
            this.columnHeader47,
            this.columnHeader48});
			treeListViewItemCollectionComparer2.Column = 0;
			treeListViewItemCollectionComparer2.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.treeListView_ScreenSecurity.Comparer = treeListViewItemCollectionComparer2;
			this.treeListView_ScreenSecurity.DataProperties = null;
			this.treeListView_ScreenSecurity.DataSource = null;
			this.treeListView_ScreenSecurity.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeListView_ScreenSecurity.GridLines = true;
			this.treeListView_ScreenSecurity.HideSelection = false;
			this.treeListView_ScreenSecurity.KeyProperty = null;
			this.treeListView_ScreenSecurity.LabelEdit = true;
			this.treeListView_ScreenSecurity.ListProperty = null;
			this.treeListView_ScreenSecurity.Location = new System.Drawing.Point(0, 23);
			this.treeListView_ScreenSecurity.Name = "treeListView_ScreenSecurity";
			this.treeListView_ScreenSecurity.ShowPlusMinus = false;
			this.treeListView_ScreenSecurity.Size = new System.Drawing.Size(690, 102);
			this.treeListView_ScreenSecurity.TabIndex = 3;
			this.treeListView_ScreenSecurity.UseCompatibleStateImageBehavior = false;
			// 
			// columnHeader44
			// 
			this.columnHeader44.Text = "Screen";
			this.columnHeader44.Width = 175;
			// 
			// columnHeader45
			// 
			this.columnHeader45.Text = "Observer";
			this.columnHeader45.Width = 73;
			// 
			// columnHeader46
			// 
			this.columnHeader46.Text = "Operator";
			this.columnHeader46.Width = 77;
			// 
			// columnHeader47
			// 
			this.columnHeader47.Text = "Maintenance";
			this.columnHeader47.Width = 79;
			// 
			// columnHeader48
			// 
			this.columnHeader48.Text = "Planning";
			this.columnHeader48.Width = 73;
			// 
			// label11
			// 
			this.label11.Dock = System.Windows.Forms.DockStyle.Top;
			this.label11.Location = new System.Drawing.Point(0, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(690, 23);
			this.label11.TabIndex = 2;
			this.label11.Text = "Screens";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// splitter11
			// 
			this.splitter11.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter11.Location = new System.Drawing.Point(0, 144);
			this.splitter11.Name = "splitter11";
			this.splitter11.Size = new System.Drawing.Size(690, 3);
			this.splitter11.TabIndex = 2;
			this.splitter11.TabStop = false;
			// 
			// panel14
			// 
			this.panel14.Controls.Add(this.treeListView_Actions);
			this.panel14.Controls.Add(this.label9);
			this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel14.Location = new System.Drawing.Point(0, 0);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(690, 144);
			this.panel14.TabIndex = 1;
			// 
			// treeListView_Actions
			// 
			this.treeListView_Actions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader26,
            this.columnHeader28,
            this.columnHeader30,
            this.columnHeader42,
            this.columnHeader43});
			treeListViewItemCollectionComparer3.Column = 0;
			treeListViewItemCollectionComparer3.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.treeListView_Actions.Comparer = treeListViewItemCollectionComparer3;
			this.treeListView_Actions.DataProperties = null;
			this.treeListView_Actions.DataSource = null;
			this.treeListView_Actions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeListView_Actions.GridLines = true;
			this.treeListView_Actions.HideSelection = false;
			this.treeListView_Actions.KeyProperty = null;
			this.treeListView_Actions.LabelEdit = true;
			this.treeListView_Actions.ListProperty = null;
			this.treeListView_Actions.Location = new System.Drawing.Point(0, 23);
			this.treeListView_Actions.Name = "treeListView_Actions";
			this.treeListView_Actions.ShowPlusMinus = false;
			this.treeListView_Actions.Size = new System.Drawing.Size(690, 121);
			this.treeListView_Actions.TabIndex = 0;
			this.treeListView_Actions.UseCompatibleStateImageBehavior = false;
			// 
			// columnHeader26
			// 
			this.columnHeader26.Text = "FF H1 Operation";
			this.columnHeader26.Width = 175;
			// 
			// columnHeader28
			// 
			this.columnHeader28.Text = "Observer";
			this.columnHeader28.Width = 73;
			// 
			// columnHeader30
			// 
			this.columnHeader30.Text = "Operator";
			this.columnHeader30.Width = 77;
			// 
			// columnHeader42
			// 
			this.columnHeader42.Text = "Maintenance";
			this.columnHeader42.Width = 79;
			// 
			// columnHeader43
			// 
			this.columnHeader43.Text = "Planning";
			this.columnHeader43.Width = 73;
			// 
			// label9
			// 
			this.label9.Dock = System.Windows.Forms.DockStyle.Top;
			this.label9.Location = new System.Drawing.Point(0, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(690, 23);
			this.label9.TabIndex = 1;
			this.label9.Text = "FF H1 Operations";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel1
			// 
			this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panel1.Controls.Add(this.btnSave);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnHelp);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 525);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(698, 24);
			this.panel1.TabIndex = 15;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSave.Location = new System.Drawing.Point(88, 0);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 0;
			this.btnSave.Text = "Save";
			this.toolTip1.SetToolTip(this.btnSave, "Apply and save any changes.");
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(302, 0);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.toolTip1.SetToolTip(this.btnClose, "Close the this window.");
			this.btnClose.Visible = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.Enabled = false;
			this.btnCancel.Location = new System.Drawing.Point(8, 0);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.toolTip1.SetToolTip(this.btnCancel, "Reject changes.");
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(614, 0);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 14;
			this.btnHelp.Text = "Help";
			this.toolTip1.SetToolTip(this.btnHelp, "Show Help for the communication DTM");
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// process1
			// 
			this.process1.StartInfo.Domain = "";
			this.process1.StartInfo.LoadUserProfile = false;
			this.process1.StartInfo.Password = null;
			this.process1.StartInfo.StandardErrorEncoding = null;
			this.process1.StartInfo.StandardOutputEncoding = null;
			this.process1.StartInfo.UserName = "";
			this.process1.SynchronizingObject = this;
			// 
			// ctrl_FMSStatisticChart1
			// 
			this.ctrl_FMSStatisticChart1.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrl_FMSStatisticChart1.Location = new System.Drawing.Point(0, 0);
			this.ctrl_FMSStatisticChart1.Name = "ctrl_FMSStatisticChart1";
			this.ctrl_FMSStatisticChart1.Size = new System.Drawing.Size(415, 297);
			this.ctrl_FMSStatisticChart1.TabIndex = 13;
			this.ctrl_FMSStatisticChart1.Visible = false;
			// 
			// ctrl_NIBoard
			// 
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.statusBar1);
			this.Name = "ctrl_NIBoard";
			this.Size = new System.Drawing.Size(698, 571);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_DTMState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel_DTMStartTime)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage_Identification.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel11.ResumeLayout(false);
			this.panel11.PerformLayout();
			this.panel12.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbNIBoard)).EndInit();
			this.tabPage_LiveList.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.tabPage_Configuration.ResumeLayout(false);
			this.groupBox16.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudRequestTimeOut)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRequestResponseTimeOut)).EndInit();
			this.groupBox9.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudBoardLinkID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPDTopologyTimeOut)).EndInit();
			this.groupBox13.ResumeLayout(false);
			this.groupBox13.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxFileLenght)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxFileCount)).EndInit();
			this.tabPage_Diagnostics.ResumeLayout(false);
			this.tabControl2.ResumeLayout(false);
			this.tabPage_FMSRequestsDiagnostic.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.tabPage_PDParameterDiagnostic.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.tabPage_ChannelDiagnostics.ResumeLayout(false);
			this.groupBox15.ResumeLayout(false);
			this.tabPage_OD.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cyTreeView_ODTopology)).EndInit();
			this.tabPage_CommunicationDiagnostics.ResumeLayout(false);
			this.tabPage_Security.ResumeLayout(false);
			this.panel16.ResumeLayout(false);
			this.panel15.ResumeLayout(false);
			this.panel14.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
