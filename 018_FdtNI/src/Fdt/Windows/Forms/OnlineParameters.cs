/*
 * Shows the parameters of one physical device in a details list view and keeps the rows in step
 * with that device's parameter container. Setting PhysicalDevice subscribes to the device's data
 * container and, through ParameterSource, to its parameter list. Both change handlers use
 * BeginInvoke to move to the UI thread before touching controls. Rows are cached by
 * PDParameter.GetKey, so add, change and delete events reach the matching row. The Watch button
 * adds a parameter under the container's writer lock, and the All/Failed check boxes flip the
 * device's watch flags through the context menu items.
 */
namespace Fdt.Windows.Forms
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections.Specialized;
	using CommonServices.Enterprise.Data;
	using Utilities.Controls;
	using NIFBUS;
	using Fdt.NI.BoardUtils;

	[System.Runtime.InteropServices.ComVisible(false)]
	public class OnlineParameters : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ListView listViewPDParameters;
		private System.Windows.Forms.ColumnHeader columnHeaderIndex;
		private System.Windows.Forms.ColumnHeader columnHeaderStatus;
		private System.Windows.Forms.ColumnHeader columnHeaderReaded;
		private System.Windows.Forms.ColumnHeader columnHeaderWrited;
		private System.Windows.Forms.ColumnHeader columnHeaderValue;
		private System.Windows.Forms.TextBox txIndex;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txSubIndex;
		private System.Windows.Forms.Button btnWatchPDParameter;
		private System.Windows.Forms.ContextMenu cMenuPDParameters;
		private System.Windows.Forms.MenuItem cMenuPDParRemove;
		private System.Windows.Forms.MenuItem cMenuPDParListenAll;
		private System.Windows.Forms.MenuItem cMenuPDParWatchFailed;
		private System.Windows.Forms.ColumnHeader columnHeaderReadFailed;
		private System.Windows.Forms.ColumnHeader columnHeaderWriteFailed;
		private System.Windows.Forms.ColumnHeader columnHeaderDescription;
		private System.Windows.Forms.CheckBox chAllPar;
		private System.Windows.Forms.CheckBox chFailedPar;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.ImageList imageList1;
		private Fdt.NI.BoardUtils.PDParameterContainer m_Parameters;
		private Fdt.NI.BoardUtils.PhysicalDevice m_PD;
		private System.ComponentModel.IBindingList m_PDList;
		/// <summary>
		/// Maps each parameter key from PDParameter.GetKey to its row. It must be cleared whenever
		/// the list view is cleared or the source changes, or lookups would return rows no longer
		/// shown.
		/// </summary>
		private System.Collections.Specialized.HybridDictionary m_cashedItem = new HybridDictionary();
		private System.ComponentModel.IContainer components;

		public OnlineParameters()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Both list subscriptions are removed before the components are disposed, so the
		/// containers no longer call into this control after disposal.
		/// </summary>
		protected override void Dispose(System.Boolean disposing)
		{
			if (disposing)
			{
				UnWireSource();
				UnWirePDContainer();
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		
		private Fdt.NI.BoardUtils.PDParameterContainer ParameterSource
		{
			set
			{
				// The order matters: unhook the old container before replacing it, drop its cached
				// rows, hook the new one, then rebuild. With null, RefreshData only empties the
				// view, because UIThread_ListChanged returns early.
				UnWireSource();
				m_cashedItem.Clear();
				m_Parameters = value;
				WireSource();
				RefreshData();
			}
			get
			{
				return m_Parameters;
			}
		}
		
		public Fdt.NI.BoardUtils.PhysicalDevice PhysicalDevice
		{
			set
			{
				UnWirePDContainer();
				m_PD = value;
				WirePDContainer();
				// With no device, the control is disabled and the list is emptied through
				// ParameterSource.
				if (m_PD == null)
				{
					ParameterSource = null;
					this.Enabled = false;
					return;
				}
				this.Enabled = true;
				ParameterSource = m_PD.PDParameters;
			}
			get
			{
				return m_PD;
			}
		}
		
		public NIFBUS.NIBoardServices NIBoardManager
		{
			get
			{
				// Requires a device whose Parent is an InterfaceDevice; with no device set this
				// throws.
				return ((InterfaceDevice)m_PD.Parent).NIBoardManager;
			}
		}
		
		private void WireSource()
		{
			if (m_Parameters != null)
			{
				m_Parameters.ListChanged += new ListChangedEventHandler(m_Parameters_ListChanged);
			}
		}

		private void UnWireSource()
		{
			if (m_Parameters != null)
			{
				m_Parameters.ListChanged -= new ListChangedEventHandler(m_Parameters_ListChanged);
			}
		}

		public void RefreshData()
		{
			listViewPDParameters.Items.Clear();
			// Replays a Reset synchronously on the calling thread, unlike the event path, which is
			// queued through BeginInvoke.
			UIThread_ListChanged(m_Parameters, new ListChangedEventArgs(ListChangedType.Reset, 0));
		}

		private void WirePDContainer()
		{
			if (m_PD == null)
				return;
			// The flag stops the CheckedChanged handlers from calling PerformClick, which would
			// toggle the device flag back while the check boxes are only being synced.
			m_fInternalWatchChanging = true;
			chAllPar.Checked = m_PD.WatchAllParameters;
			chFailedPar.Checked = m_PD.WatchFailedParameters;
			m_fInternalWatchChanging = false;
			// Without a data container the check boxes are still synced, but later flag changes
			// are not followed.
			if (m_PD.DataSite.DataContainer == null)
				return;
			m_PDList = m_PD.DataSite.DataContainer;
			m_PDList.ListChanged += new ListChangedEventHandler(PDList_Changed);
		}
		
		private void UnWirePDContainer()
		{
			if (m_PDList != null)
			{
				m_PDList.ListChanged -= new ListChangedEventHandler(PDList_Changed);
			}
			// Cleared so that a later UnWirePDContainer, for example from Dispose after the setter
			// ran, has nothing left to unhook.
			m_PDList = (IBindingList)null;
		}
		
		public void m_Parameters_ListChanged(System.Object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			// May be raised off the UI thread; BeginInvoke queues the update without blocking the
			// container.
			listViewPDParameters.BeginInvoke(new ListChangedEventHandler(UIThread_ListChanged), new object[] {sender, e});
		}

		private void UIThread_ListChanged(System.Object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			if (m_Parameters == null)
				return;
			// Events still queued from a container that has since been replaced are ignored by
			// this sender check.
			if (sender == m_Parameters)
			{
				switch (e.ListChangedType)
				{
					case ListChangedType.ItemAdded:
					{
						PDParameter parameter = (PDParameter)((ComponentListChangedEventArgs)e).newValue;
						if (parameter == null)
							return;
						// A key that is already cached means the row exists, so a repeated add
						// creates no second row.
						ListViewItem item = (ListViewItem)m_cashedItem[PDParameter.GetKey(parameter)];

						if (item == null)
						{
							// Sub-item order follows the column headers (name, Status, Read,
							// ReadFailed, Write, WriteFailed, hexBinary, Description); the
							// SubItems[0..7] updates below depend on it.
							item = new ListViewItem(new string[] {parameter.Name,
																  parameter.Status, 
																  parameter.ReadCounter.ToString(), 
																  parameter.ReadFailedCounter.ToString(), 
																  parameter.WriteCounter.ToString(), 
																  parameter.WriteFailedCounter.ToString(),
																  parameter.hexValue,
																  parameter.Description });
							item.Tag = parameter;

							// Only the exact status "OK" is green; any other text, including null,
							// is red.
							if (parameter.Status == "OK")
							{
								item.ForeColor = Color.Green;
							}
							else
							{
								item.ForeColor = Color.Red;
							}
							m_cashedItem.Add(PDParameter.GetKey(parameter), item);
							listViewPDParameters.Items.Add(item);
						}
						return;
					}
					case ListChangedType.ItemChanged:
					{
						PDParameter parameter = (PDParameter)((ComponentListChangedEventArgs)e).newValue;
						if (parameter == null)
							return;
						ListViewItem item = (ListViewItem)m_cashedItem[PDParameter.GetKey(parameter)];
						// A change for a parameter that has no row is dropped rather than added.
						if (item == null)
							return;
						item.SubItems[0].Text =  parameter.Name;
						item.SubItems[1].Text =  parameter.Status;
						item.SubItems[2].Text =  parameter.ReadCounter.ToString();
						item.SubItems[3].Text =  parameter.ReadFailedCounter.ToString();
						item.SubItems[4].Text =  parameter.WriteCounter.ToString();
						item.SubItems[5].Text =  parameter.WriteFailedCounter.ToString();
						item.SubItems[6].Text =  parameter.hexValue;
						item.SubItems[7].Text =  parameter.Description;

						if (parameter.Status == "OK")
						{
							item.ForeColor = Color.Green;
						}
						else
						{
							item.ForeColor = Color.Red;
						}
						return;
					}
					case ListChangedType.ItemDeleted:
					{
						PDParameter parameter = (PDParameter)((ComponentListChangedEventArgs)e).newValue;
						if (parameter == null)
							return;
						ListViewItem item = (ListViewItem)m_cashedItem[PDParameter.GetKey(parameter)];
						if (item == null)
							return;
						m_cashedItem.Remove(PDParameter.GetKey(parameter));
						listViewPDParameters.Items.Remove(item);
						return;
					}
					case ListChangedType.Reset:
					{
						listViewPDParameters.Items.Clear();
						m_cashedItem.Clear();

						// The cache was just cleared, so the else branch runs only if the
						// container yields two parameters with the same key; the later one then
						// overwrites that row.
						foreach (PDParameter parameter in m_Parameters)
						{
							ListViewItem item = (ListViewItem)m_cashedItem[PDParameter.GetKey(parameter)];
							if (item == null)
							{
								item = new ListViewItem(new string[] {parameter.Name,
																	  parameter.Status , 
																	  parameter.ReadCounter.ToString() , 
																	  parameter.ReadFailedCounter.ToString() , 
																	  parameter.WriteCounter.ToString() , 
																	  parameter.WriteFailedCounter.ToString() ,
																	  parameter.hexValue,
																	  parameter.Description });
								item.Tag = parameter;
								m_cashedItem.Add(PDParameter.GetKey(parameter), item);
								listViewPDParameters.Items.Add(item);
							}
							else
							{
								item.SubItems[0].Text = parameter.Name;
								item.SubItems[1].Text = parameter.Status;
								item.SubItems[2].Text = parameter.ReadCounter.ToString();
								item.SubItems[3].Text = parameter.ReadFailedCounter.ToString();
								item.SubItems[4].Text = parameter.WriteCounter.ToString();
								item.SubItems[5].Text = parameter.WriteFailedCounter.ToString();
								item.SubItems[6].Text = parameter.hexValue;
								item.SubItems[7].Text = parameter.Description;
							}
							if (parameter.Status == "OK")
							{
								item.ForeColor = Color.Green;
							}
							else
							{
								item.ForeColor = Color.Red;
							}
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Shared by txIndex and txSubIndex. Empty text passes; otherwise the text must parse as a
		/// decimal UInt16 (0–65535). Input such as "70000" or "-1" throws, and the cancel keeps
		/// focus in the box.
		/// </summary>
		private void txIndex_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (((System.Windows.Forms.TextBox)sender).Text.Length > 0)
				{
					System.Convert.ToUInt16(((System.Windows.Forms.TextBox)sender).Text, 10);
				}
			}
			catch(System.Exception)
			{
				e.Cancel = true;
			}
		}

		private void btnWatchPDParameter_Click(object sender, System.EventArgs e)
		{
			if (m_Parameters != null)
			{
				PDParameter parameter = null;
				string strpdod = string.Empty;
				try
				{
					// An empty index adds nothing, even when a sub-index is given. Index alone
					// uses makeIndex; index plus sub-index uses makeIndexSubindex.
					if (txIndex.Text.Length > 0)
					{

						if (txSubIndex.Text.Length > 0)
						{
							strpdod = NIBoardManager.makeIndexSubindex(Convert.ToUInt16(txIndex.Text), Convert.ToUInt16(txSubIndex.Text));
						}
						else
						{
							strpdod = NIBoardManager.makeIndex(Convert.ToUInt16(txIndex.Text));
						}

					}
				}
				catch (Exception)
				{

				}

				if (strpdod.Length == 0)
					return;
				parameter = new PDParameter(strpdod, 0, 0);

				// The timeout is 60000 * 6 ms = 360000 ms, six minutes. The duplicate check by
				// name and the add happen under one lock, so two clicks cannot add the same name
				// twice.
				m_Parameters.SynchRoot.AcquireWriterLock(60000 * 6);
				try
				{
					// No row is added here; it appears only when the container reports ItemAdded.
					if (m_Parameters[parameter.Name] == null)
					{
						parameter.BeginEdit();
						parameter.EndEdit();

						((System.Collections.IList)m_Parameters).Add(parameter);
					}
				}
				finally
				{
					m_Parameters.SynchRoot.ReleaseWriterLock();
				}
			}
		}

		private void cMenuPDParRemove_Click(object sender, System.EventArgs e)
		{
			if (m_Parameters == null)
				return;

			// Each selected row's Tag is turned back into a key and the matching container entry
			// is removed; the row itself goes away when ItemDeleted is processed.
			foreach (ListViewItem item in listViewPDParameters.SelectedItems)
			{
				((System.Collections.IList)m_Parameters).Remove(m_Parameters[PDParameter.GetKey((PDParameter)item.Tag)]);
			}
		}

		/// <summary>
		/// The menu checks are refreshed from the device each time the menu opens.
		/// </summary>
		private void cMenuPDParameters_Popup(object sender, System.EventArgs e)
		{
			if (m_PD == null)
			{
				cMenuPDParListenAll.Enabled = false;
				cMenuPDParWatchFailed.Enabled = false;
				return;
			}
			cMenuPDParListenAll.Checked = m_PD.WatchAllParameters;
			cMenuPDParWatchFailed.Checked = m_PD.WatchFailedParameters;
		}

		private void cMenuPDParListenAll_Click(object sender, System.EventArgs e)
		{
			if (m_PD != null)
			{
				m_PD.BeginEdit();
				// The flag is flipped, not set from any control. If the data container reports the
				// edit as ItemChanged, UIThread_PDList_Changed copies the new value back to the
				// check box.
				m_PD.WatchAllParameters = !m_PD.WatchAllParameters;
				m_PD.EndEdit();
			}
		}

		private void cMenuPDParWatchFailed_Click(object sender, System.EventArgs e)
		{
			if (m_PD != null)
			{
				m_PD.BeginEdit();
				m_PD.WatchFailedParameters = !m_PD.WatchFailedParameters;
				m_PD.EndEdit();
			}
		}

		private bool m_fInternalWatchChanging;

		/// <summary>
		/// A user click toggles the device flag through the menu item; the check box state itself
		/// is not read.
		/// </summary>
		private void chAllPar_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_fInternalWatchChanging)
				return;
			
			cMenuPDParListenAll.PerformClick();
		}

		private void chFailedPar_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_fInternalWatchChanging)
				return;

			cMenuPDParWatchFailed.PerformClick();
		}

		private void InitializeComponent()
		{		
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OnlineParameters));
			this.listViewPDParameters = new System.Windows.Forms.ListView();
			this.columnHeaderIndex = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderReaded = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderReadFailed = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderWrited = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderWriteFailed = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
			this.cMenuPDParameters = new System.Windows.Forms.ContextMenu();
			this.cMenuPDParRemove = new System.Windows.Forms.MenuItem();
			this.cMenuPDParListenAll = new System.Windows.Forms.MenuItem();
			this.cMenuPDParWatchFailed = new System.Windows.Forms.MenuItem();
			this.txIndex = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.btnWatchPDParameter = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.txSubIndex = new System.Windows.Forms.TextBox();
			this.chAllPar = new System.Windows.Forms.CheckBox();
			this.chFailedPar = new System.Windows.Forms.CheckBox();
			this.btnRemove = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewPDParameters
			// 
			this.listViewPDParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewPDParameters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																									this.columnHeaderIndex,
																									this.columnHeaderStatus,
																									this.columnHeaderReaded,
																									this.columnHeaderReadFailed,
																									this.columnHeaderWrited,
																									this.columnHeaderWriteFailed,
																									this.columnHeaderValue,
																									this.columnHeaderDescription});
			this.listViewPDParameters.ContextMenu = this.cMenuPDParameters;
			this.listViewPDParameters.FullRowSelect = true;
			this.listViewPDParameters.GridLines = true;
			this.listViewPDParameters.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewPDParameters.HideSelection = false;
			this.listViewPDParameters.Location = new System.Drawing.Point(0, 0);
			this.listViewPDParameters.Name = "listViewPDParameters";
			this.listViewPDParameters.Size = new System.Drawing.Size(444, 208);
			this.listViewPDParameters.TabIndex = 0;
			this.listViewPDParameters.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderIndex
			// 
			this.columnHeaderIndex.Text = "Index";
			this.columnHeaderIndex.Width = 69;
			// 
			// columnHeaderStatus
			// 
			this.columnHeaderStatus.Text = "Status";
			this.columnHeaderStatus.Width = 47;
			// 
			// columnHeaderReaded
			// 
			this.columnHeaderReaded.Text = "Read";
			this.columnHeaderReaded.Width = 46;
			// 
			// columnHeaderReadFailed
			// 
			this.columnHeaderReadFailed.Text = "ReadFailed";
			this.columnHeaderReadFailed.Width = 37;
			// 
			// columnHeaderWrited
			// 
			this.columnHeaderWrited.Text = "Write";
			this.columnHeaderWrited.Width = 42;
			// 
			// columnHeaderWriteFailed
			// 
			this.columnHeaderWriteFailed.Text = "WriteFailed";
			// 
			// columnHeaderValue
			// 
			this.columnHeaderValue.Text = "hexBinary";
			this.columnHeaderValue.Width = 79;
			// 
			// columnHeaderDescription
			// 
			this.columnHeaderDescription.Text = "Description";
			// 
			// cMenuPDParameters
			// 
			this.cMenuPDParameters.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.cMenuPDParRemove,
																							   this.cMenuPDParListenAll,
																							   this.cMenuPDParWatchFailed});
			this.cMenuPDParameters.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cMenuPDParameters.Popup += new System.EventHandler(this.cMenuPDParameters_Popup);
			// 
			// cMenuPDParRemove
			// 
			this.cMenuPDParRemove.Index = 0;
			this.cMenuPDParRemove.Text = "Remove";
			this.cMenuPDParRemove.Click += new System.EventHandler(this.cMenuPDParRemove_Click);
			// 
			// cMenuPDParListenAll
			// 
			this.cMenuPDParListenAll.Index = 1;
			this.cMenuPDParListenAll.Text = "Watch All";
			this.cMenuPDParListenAll.Click += new System.EventHandler(this.cMenuPDParListenAll_Click);
			// 
			// cMenuPDParWatchFailed
			// 
			this.cMenuPDParWatchFailed.Index = 2;
			this.cMenuPDParWatchFailed.Text = "Watch Failed";
			this.cMenuPDParWatchFailed.Click += new System.EventHandler(this.cMenuPDParWatchFailed_Click);
			// 
			// txIndex
			// 
			this.txIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txIndex.Location = new System.Drawing.Point(240, 214);
			this.txIndex.Name = "txIndex";
			this.txIndex.Size = new System.Drawing.Size(32, 20);
			this.txIndex.TabIndex = 3;
			this.txIndex.Text = "";
			this.txIndex.Validating += new System.ComponentModel.CancelEventHandler(this.txIndex_Validating);
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label8.Location = new System.Drawing.Point(280, 216);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 16);
			this.label8.TabIndex = 12;
			this.label8.Text = "Sub Indx";
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label7.Location = new System.Drawing.Point(180, 216);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(56, 16);
			this.label7.TabIndex = 11;
			this.label7.Text = "OD Index";
			// 
			// btnWatchPDParameter
			// 
			this.btnWatchPDParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnWatchPDParameter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnWatchPDParameter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnWatchPDParameter.ImageIndex = 2;
			this.btnWatchPDParameter.ImageList = this.imageList1;
			this.btnWatchPDParameter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnWatchPDParameter.Location = new System.Drawing.Point(376, 213);
			this.btnWatchPDParameter.Name = "btnWatchPDParameter";
			this.btnWatchPDParameter.Size = new System.Drawing.Size(64, 23);
			this.btnWatchPDParameter.TabIndex = 5;
			this.btnWatchPDParameter.Text = "Watch";
			this.btnWatchPDParameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnWatchPDParameter.Click += new System.EventHandler(this.btnWatchPDParameter_Click);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// txSubIndex
			// 
			this.txSubIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txSubIndex.Location = new System.Drawing.Point(340, 214);
			this.txSubIndex.Name = "txSubIndex";
			this.txSubIndex.Size = new System.Drawing.Size(32, 20);
			this.txSubIndex.TabIndex = 4;
			this.txSubIndex.Text = "";
			this.txSubIndex.Validating += new System.ComponentModel.CancelEventHandler(this.txIndex_Validating);
			// 
			// chAllPar
			// 
			this.chAllPar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chAllPar.Location = new System.Drawing.Point(0, 212);
			this.chAllPar.Name = "chAllPar";
			this.chAllPar.Size = new System.Drawing.Size(40, 24);
			this.chAllPar.TabIndex = 1;
			this.chAllPar.Text = "All";
			this.chAllPar.CheckedChanged += new System.EventHandler(this.chAllPar_CheckedChanged);
			// 
			// chFailedPar
			// 
			this.chFailedPar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chFailedPar.Location = new System.Drawing.Point(40, 212);
			this.chFailedPar.Name = "chFailedPar";
			this.chFailedPar.Size = new System.Drawing.Size(56, 24);
			this.chFailedPar.TabIndex = 2;
			this.chFailedPar.Text = "Failed";
			this.chFailedPar.CheckedChanged += new System.EventHandler(this.chFailedPar_CheckedChanged);
			// 
			// btnRemove
			// 
			this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRemove.ImageIndex = 0;
			this.btnRemove.ImageList = this.imageList1;
			this.btnRemove.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnRemove.Location = new System.Drawing.Point(104, 213);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(72, 23);
			this.btnRemove.TabIndex = 13;
			this.btnRemove.Text = "Remove";
			this.btnRemove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// OnlineParameters
			// 
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(416, 236);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.chFailedPar);
			this.Controls.Add(this.chAllPar);
			this.Controls.Add(this.listViewPDParameters);
			this.Controls.Add(this.txIndex);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.btnWatchPDParameter);
			this.Controls.Add(this.txSubIndex);
			this.Name = "OnlineParameters";
			this.Size = new System.Drawing.Size(444, 236);
			this.ResumeLayout(false);

		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			// Removal is shared with the context menu so both follow one path.
			cMenuPDParRemove.PerformClick();
		}
		
		public void PDList_Changed(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			// Same marshalling as m_Parameters_ListChanged, for the device's data container.
			listViewPDParameters.BeginInvoke(new ListChangedEventHandler(UIThread_PDList_Changed), new object[] {sender, e});
		}

		private void UIThread_PDList_Changed(System.Object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			if (sender == m_PDList)
			{
				switch(e.ListChangedType)
				{
					case ListChangedType.ItemChanged:
					{
						// Syncing inside try/finally means the suppression flag is reset even if
						// reading the device throws.
						m_fInternalWatchChanging = true;
						try
						{
							chAllPar.Checked = m_PD.WatchAllParameters;
							chFailedPar.Checked = m_PD.WatchFailedParameters;
						}
						finally
						{
							m_fInternalWatchChanging = false;
						}
						break;
					}
					case ListChangedType.ItemDeleted:
						// When the device has lost its data site or container, clearing
						// PhysicalDevice disables the control and empties the list.
						if (m_PD.DataSite == null || m_PD.DataSite.DataContainer == null)
						{
							PhysicalDevice = (Fdt.NI.BoardUtils.PhysicalDevice)null;
							return;
						}
						break;
					case ListChangedType.Reset:
						if (m_PD.DataSite == null || m_PD.DataSite.DataContainer == null)
						{
							PhysicalDevice = (Fdt.NI.BoardUtils.PhysicalDevice)null;
						}
						break;
				}
			}
		}
	}
}
