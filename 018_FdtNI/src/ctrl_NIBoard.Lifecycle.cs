/*
 * Builds and tears down the board DTM's editing screen. OnInit runs the base initialization and,
 * only if that succeeds, does the rest: it binds the channel grids and the topology tree to the
 * board's controller and server manager, fills the form through LoadData, gates tabs and buttons
 * by the user's security level, picks the starting tab from the function call, and starts device
 * scanning when the DTM is online. OnPrepareToRelease undoes the event subscriptions and data
 * bindings made in OnInit, so the two must stay paired. LoadData merges device-type settings with
 * instance data from the persistent bag and uses the m_fileIcons cache so links with the same
 * extension share one icon.
 */
using System;
using CommonServices;
using CommonServices.Communication;
using System.IO;
using System.Runtime.Remoting;
using System.Diagnostics;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using CommonServices.InteropServices;


using CommonServices.Xml;
using CommonServices.Windows.Forms;
using CommonServices.Enterprise.Data;

using Fdt.Windows.Forms;
using Fdt.NI.Windows.Forms;
using Fdt.NI.Communication;
using Fdt.NI.BoardUtils;
using Fdt.Xml.DTMFunctionCallSchema;
using Fdt.Xml.DTMFunctionsSchema;
using Fdt.Xml.FDTUserInformationSchema;
using Fdt.NI.Security;

namespace Fdt.NI
{
	/// <summary>
	///  DTM GUI
	/// </summary>
	public partial class ctrl_NIBoard : Fdt.Windows.Forms.FdtTypeManagerGUI
	{

		/// <summary>
		/// Returns exactly what base.OnInit returns. When that is false, only the tab removal, the
		/// demo warning and the cursor change happen, and none of the binding, loading or security
		/// setup below runs.
		/// </summary>
		protected override bool OnInit(string invokeId, string functionCall, Jigfdt.Fdt100.IDtm dtm)
		{
			// These two diagnostics tabs are removed before any other check, so this path never
			// shows them, whatever the security settings say.
			tabControl1.TabPages.Remove(this.tabPage_CommunicationDiagnostics);
			tabControl1.TabPages.Remove(this.tabPage_ChannelDiagnostics);

			// The warning is modal and is followed by a Dispose. Clearing the flag afterwards
			// stops any later call that reads it from showing the dialog again.
			if (m_fShowLicenseWarning)
			{
				frmDemoWarning frm = new frmDemoWarning();
				frm.ShowDialog(this);
				frm.Dispose();
				m_fShowLicenseWarning = false;
			}

			bool isInit = base.OnInit(invokeId, functionCall, dtm);

			Cursor.Current = Cursors.WaitCursor;

			if (isInit)
			{
				// The owner must be a CommunicationBoard whose server side is an NIServerManager
				// and whose client side is an NIBoardController; any other type throws
				// InvalidCastException here.
				CommunicationBoard c = (CommunicationBoard)m_GUIOwner;
				NIServerManager serverSided = (NIServerManager)c.CommunicationManager.ServerSide;
				NIBoardController controller = (NIBoardController)c.CommunicationManager.ClientSide;

				// Each board channel adds one column and fills one cell in each of rows 0 and 1,
				// so listView_Details must already hold at least two items or the indexer throws.
				// For example, two interfaces give two new "FBUS Interface" columns, with names in
				// row 0 and device IDs in row 1.
				foreach (InterfaceDevice ids in controller.BoardChannels)
				{
					ColumnHeader ch = new ColumnHeader();
					ch.Text = "FBUS Interface";
					ch.Width = 150;
					listView_Details.Columns.Add(ch);

					listView_Details.Items[0].SubItems.Add(ids.interfaceName);
					listView_Details.Items[1].SubItems.Add(ids.DeviceID);
				}

				NIBoardDTMPersistentBag persistentBag = (NIBoardDTMPersistentBag)m_GUIOwner.PersistentBag;

				statusBarPanel_DTMState.Text = "DTM State: " + m_GUIOwner.StateManager.State;

				// OnPrepareToRelease removes this handler, which keeps the state manager from
				// holding on to the control after release.
				m_GUIOwner.StateManager.StateChanged += new StateChangedEventHandler(StateManager_StateChanged);

				// Keys are built as "PhysicalDevice%", then the enum member name, then the status,
				// e.g. "PhysicalDevice%h1DeviceConnected" maps to image 0. Interface devices get
				// only Connected and Disconnected entries. The same key set is repeated for the
				// statistics grid and the topology tree, so a change to one list must be made in
				// all three.
				listViewGrid_ActualDevices.ImageTemplate.Add("PhysicalDevice%" + DeviceTypeEnum.h1Device.ToString() + "Connected", 0);
				listViewGrid_ActualDevices.ImageTemplate.Add("PhysicalDevice%" + DeviceTypeEnum.h1Device.ToString() + "Disconnected", 1);
				listViewGrid_ActualDevices.ImageTemplate.Add("PhysicalDevice%" + DeviceTypeEnum.h1Device.ToString() + "Warning", 2);
				listViewGrid_ActualDevices.ImageTemplate.Add("PhysicalDevice%" + DeviceTypeEnum.h1Device.ToString() + "Scanning", ctrl_NIBoard.ICON_DEVICE_SCANNING);
				listViewGrid_ActualDevices.ImageTemplate.Add("PhysicalDevice%" + DeviceTypeEnum.interfaceDevice.ToString() + "Connected", 0);
				listViewGrid_ActualDevices.ImageTemplate.Add("PhysicalDevice%" + DeviceTypeEnum.interfaceDevice.ToString() + "Disconnected", 1);

				listViewGrid_ActualDevicesStatistics.ImageTemplate.Add("PhysicalDevice%" + DeviceTypeEnum.h1Device.ToString() + "Connected", 0);
				listViewGrid_ActualDevicesStatistics.ImageTemplate.Add("PhysicalDevice%" + DeviceTypeEnum.h1Device.ToString() + "Disconnected", 1);
				listViewGrid_ActualDevicesStatistics.ImageTemplate.Add("PhysicalDevice%" + DeviceTypeEnum.h1Device.ToString() + "Warning", 2);
				listViewGrid_ActualDevicesStatistics.ImageTemplate.Add("PhysicalDevice%" + DeviceTypeEnum.h1Device.ToString() + "Scanning", ctrl_NIBoard.ICON_DEVICE_SCANNING);
				listViewGrid_ActualDevicesStatistics.ImageTemplate.Add("PhysicalDevice%" + DeviceTypeEnum.interfaceDevice.ToString() + "Connected", 0);
				listViewGrid_ActualDevicesStatistics.ImageTemplate.Add("PhysicalDevice%" + DeviceTypeEnum.interfaceDevice.ToString() + "Disconnected", 1);


				// All three channel grids use the channel Name as key and bind to the same
				// FdtChannels collection. This grid adds the interface name and device ID; the
				// live-list and diagnostics grids instead show State, read through the IController
				// property descriptor.
				listViewGrid_Channels.KeyProperty = TypeDescriptor.CreateProperty(typeof(NIChannel), "Name", typeof(string));
				listViewGrid_Channels.DataProperties = new PropertyDescriptorCollection(new PropertyDescriptor[] {listViewGrid_Channels.KeyProperty,
                         				  TypeDescriptor.CreateProperty(typeof(NIChannel), "BoardInterfaceName", typeof(string)) ,
						  TypeDescriptor.CreateProperty(typeof(NIChannel), "BoardInterfaceDeviceId", typeof(string)) });
				listViewGrid_Channels.DataSource = serverSided.FdtChannels;
				listViewGrid_Channels.RefreshData();


				listViewGrid_LiveListChannels.KeyProperty = TypeDescriptor.CreateProperty(typeof(NIChannel), "Name", typeof(string));
				listViewGrid_LiveListChannels.DataProperties = new PropertyDescriptorCollection(new PropertyDescriptor[] {listViewGrid_LiveListChannels.KeyProperty,
                         				  TypeDescriptor.CreateProperty(typeof(NIChannel), "BoardInterfaceName", typeof(string)),
									  TypeDescriptor.CreateProperty(typeof(IController), "State", typeof(CommunicationStatesEnum)) });
				listViewGrid_LiveListChannels.DataSource = serverSided.FdtChannels;
				listViewGrid_LiveListChannels.RefreshData();

				listViewGrid_DiagnosticsChannels.KeyProperty = TypeDescriptor.CreateProperty(typeof(NIChannel), "Name", typeof(string));
				listViewGrid_DiagnosticsChannels.DataProperties = new PropertyDescriptorCollection(new PropertyDescriptor[] {listViewGrid_DiagnosticsChannels.KeyProperty,
                         				    TypeDescriptor.CreateProperty(typeof(NIChannel), "BoardInterfaceName", typeof(string)),
										TypeDescriptor.CreateProperty(typeof(IController), "State", typeof(CommunicationStatesEnum)) });
				listViewGrid_DiagnosticsChannels.DataSource = serverSided.FdtChannels;
				listViewGrid_DiagnosticsChannels.RefreshData();

				// LoadData later selects the persisted trace level among these items, so the list
				// has to be filled before LoadData runs.
				cbTraceLevel.Items.Clear();
				cbTraceLevel.Items.Add(TraceLevel.Error);
				cbTraceLevel.Items.Add(TraceLevel.Info);
				cbTraceLevel.Items.Add(TraceLevel.Off);
				cbTraceLevel.Items.Add(TraceLevel.Verbose);
				cbTraceLevel.Items.Add(TraceLevel.Warning);

				cyTreeView_ODTopology.ImageTemplate.Add("PhysicalDevice%" + DeviceTypeEnum.h1Device.ToString() + "Connected", 0);
				cyTreeView_ODTopology.ImageTemplate.Add("PhysicalDevice%" + DeviceTypeEnum.h1Device.ToString() + "Disconnected", 1);
				cyTreeView_ODTopology.ImageTemplate.Add("PhysicalDevice%" + DeviceTypeEnum.h1Device.ToString() + "Warning", 2);
				cyTreeView_ODTopology.ImageTemplate.Add("PhysicalDevice%" + DeviceTypeEnum.h1Device.ToString() + "Scanning", ctrl_NIBoard.ICON_DEVICE_SCANNING);
				cyTreeView_ODTopology.ImageTemplate.Add("PhysicalDevice%" + DeviceTypeEnum.interfaceDevice.ToString() + "Connected", 0);
				cyTreeView_ODTopology.ImageTemplate.Add("PhysicalDevice%" + DeviceTypeEnum.interfaceDevice.ToString() + "Disconnected", 1);

				// Blocks and VFDs get their own icons, and all three container kinds share image
				// 8.
				cyTreeView_ODTopology.ImageTemplate.Add("Block%", ctrl_NIBoard.ICON_BLOCK);
				cyTreeView_ODTopology.ImageTemplate.Add("VFDevice%", ctrl_NIBoard.ICON_VFD);
				cyTreeView_ODTopology.ImageTemplate.Add("PhysicalDeviceContainer%", 8);
				cyTreeView_ODTopology.ImageTemplate.Add("VFDeviceContainer%", 8);
				cyTreeView_ODTopology.ImageTemplate.Add("BlockContainer%", 8);

				// The nested ChildLists form a tree of interface, then PhysicalDevices, then
				// VFDevices, then Blocks. Each level shows its own property: interfaceName, PDTag,
				// vfdTag and Tag.
				TreeViewTopologyNode xmlSchema = new TreeViewTopologyNode();
				xmlSchema.DisplayProperty = "interfaceName";

				TreeViewTopologyNode td_PD = new TreeViewTopologyNode(); //Phyiscal Device
				xmlSchema.ChildLists.Add(td_PD);
				td_PD.Name = "PhysicalDevices";
				td_PD.DisplayProperty = "PDTag";
				td_PD.DisplayName = "List of PDs";


				TreeViewTopologyNode td_VFD = new TreeViewTopologyNode(); //Virtual Field Device
				td_PD.ChildLists.Add(td_VFD);
				td_VFD.Name = "VFDevices";
				td_VFD.DisplayName = "List of VFDs";
				td_VFD.DisplayProperty = "vfdTag";

				TreeViewTopologyNode Block_Collection = new TreeViewTopologyNode();
				td_VFD.ChildLists.Add(Block_Collection);
				Block_Collection.Name = "Blocks";
				Block_Collection.DisplayProperty = "Tag";
				Block_Collection.DisplayName = "Blocks";

				cyTreeView_ODTopology.XmlSchema = xmlSchema;

				// The tree gets the live BoardChannels collection only when the controller lives
				// in this AppDomain. For a remoting proxy no data source is set here, and
				// PopulateData runs without one.
				if (!RemotingServices.IsObjectOutOfAppDomain(controller))
				{
					cyTreeView_ODTopology.DataSource = controller.BoardChannels;
					cyTreeView_ODTopology.DataMember = "";
				}

				cyTreeView_ODTopology.PopulateData();

				// LoadData comes after the trace-level items are added. It also ends by disabling
				// Save and Cancel, so the screen opens marked as unchanged.
				BindSecurity();
				LoadData();

				//Security
				FDTUserInformation.userLevelEnum userLevel = m_GUIOwner.UserInfo.FDTUserInformation.userLevel;

				ArrayList securities = m_GUIOwner.PersistentBag.Security;

				// Users who are not administrators lose the Security tab entirely.
				if (m_GUIOwner.UserInfo.FDTUserInformation.administrator == false)
				{
					tabControl1.TabPages.Remove(tabPage_Security);

				}

				ActionAvailabilityEnum action;

				//Screen level
				action = SecurityUtil.GetAccess(securities, "Identification", userLevel);
				// Hidden removes the tab. Disable keeps it but disables its top-level
				// controls. Any other result leaves the tab as it is.
				switch (action)
				{
					case ActionAvailabilityEnum.Hidden:
						tabControl1.TabPages.Remove(tabPage_Identification);
						break;
					case ActionAvailabilityEnum.Disable:
						foreach (Control ctl in tabPage_Identification.Controls)
						{
							ctl.Enabled = false;
						}
						break;
				}

				action = SecurityUtil.GetAccess(securities, "Configuration", userLevel);
				switch (action)
				{
					case ActionAvailabilityEnum.Hidden:
						tabControl1.TabPages.Remove(tabPage_Configuration);
						break;
					case ActionAvailabilityEnum.Disable:
						foreach (Control ctl in tabPage_Configuration.Controls)
						{
							ctl.Enabled = false;
						}
						break;
				}

				action = SecurityUtil.GetAccess(securities, "LiveList", userLevel);
				switch (action)
				{
					case ActionAvailabilityEnum.Hidden:
						tabControl1.TabPages.Remove(tabPage_LiveList);
						break;
					case ActionAvailabilityEnum.Disable:
						foreach (Control ctl in tabPage_LiveList.Controls)
						{
							ctl.Enabled = false;
						}
						break;
				}

				action = SecurityUtil.GetAccess(securities, "Diagnostics", userLevel);
				switch (action)
				{
					case ActionAvailabilityEnum.Hidden:
						tabControl1.TabPages.Remove(tabPage_Diagnostics);
						break;
					case ActionAvailabilityEnum.Disable:
						foreach (Control ctl in tabPage_Diagnostics.Controls)
						{
							ctl.Enabled = false;
						}
						break;
				}

				action = SecurityUtil.GetAccess(securities, "Static Dictionary", userLevel);
				switch (action)
				{
					case ActionAvailabilityEnum.Hidden:
						tabControl1.TabPages.Remove(tabPage_OD);
						break;
					case ActionAvailabilityEnum.Disable:
						foreach (Control ctl in tabPage_OD.Controls)
						{
							ctl.Enabled = false;
						}
						break;
				}

				//Action level
				SetGUIActions(ctrl_NIBoard.c_EditLink, btnAddLink, true);
				SetGUIActions(ctrl_NIBoard.c_EditImages, btnAddImage, true);

				// The comment boxes are editable only on an explicit Enable. Any other result,
				// Hidden included, makes them read-only instead of hiding them.
				action = SecurityUtil.GetAccess(securities, ctrl_NIBoard.c_EditDeviceComments, userLevel);
				rtxDeviceTypeComments.ReadOnly = !(action == ActionAvailabilityEnum.Enable);

				action = SecurityUtil.GetAccess(securities, ctrl_NIBoard.c_EditInstanceComments, userLevel);
				rtxDeviceInstanceComments.ReadOnly = !(action == ActionAvailabilityEnum.Enable);

				action = SecurityUtil.GetAccess(securities, ctrl_NIBoard.c_RequestStatistic, userLevel);

				// Unlike the screen-level switches, this sets Enabled on both outcomes: the FMS
				// request controls are enabled only on Enable and disabled otherwise.
				bool enabled = ActionAvailabilityEnum.Enable == action;
				foreach (Control ctl in tabPage_FMSRequestsDiagnostic.Controls)
				{
					ctl.Enabled = enabled;
				}
				onlineParameters1.Enabled = false;

				// The function-call XML is deserialized against the owner's schema path, and its
				// function id is looked up. A Function supplies its label and a StandardFunction
				// its name. Any other result leaves name empty, and the switch below then leaves
				// the selected tab unchanged.
				Fdt.Xml.DTMFunctionCallSchema.FDT fdtFunctionCall = (Fdt.Xml.DTMFunctionCallSchema.FDT)XmlSettingsBase.CreateObject(functionCall, typeof(Fdt.Xml.DTMFunctionCallSchema.FDT), m_GUIOwner.SchemaPath);
				object of = m_GUIOwner.GetFunctionById(fdtFunctionCall.FDTFunctionCall.functionId);

				string name = string.Empty;
				if (of is Function)
				{
					name = ((Function)of).label;
				}
				else if (of is StandardFunction)
				{
					name = ((StandardFunction)of).name;
				}

				switch (name)
				{
					case "Identification": tabControl1.SelectedTab = tabPage_Identification; break;
					case "Configuration": tabControl1.SelectedTab = tabPage_Configuration; break;
					case "LiveList": tabControl1.SelectedTab = tabPage_LiveList; break;
					case "Diagnostics": tabControl1.SelectedTab = tabPage_Diagnostics; break;
					case "Static Dictionary": tabControl1.SelectedTab = tabPage_OD; break;
					case "Security": tabControl1.SelectedTab = tabPage_Security; break;
				}

				// This runs only when the state string is exactly "Online". Each channel with a
				// board interface starts scanning, and PD_PropertyChanged is attached to the
				// devices in ActualDevices at this moment. Devices added to that list later are
				// not subscribed by this loop.
				if (m_GUIOwner.StateManager.State == "Online")
				{
					foreach (NIChannel channel in serverSided.FdtChannels)
					{
						if (channel.BoardInterface != null)
						{
							channel.BoardInterface.StartAllDeviceScanning();

							foreach (PhysicalDevice pd in channel.ActualDevices)
							{
								pd.PropertyChanged += new PropertyChangedEventHandler(PD_PropertyChanged);
							}
						}
					}
				}

			}

			// The default cursor is restored only on a normal return, since the method has no
			// try/finally around the work.
			Cursor.Current = Cursors.Default;
			return isInit;
		}

		/// <summary>
		/// Disable and Hidden are treated the same: the control stays visible but is disabled.
		/// For any other access value the caller's default applies.
		/// </summary>
		private void SetGUIActions(string action, Control ctrl, bool defaultenable)
		{
			// Security entries and the user level are read again on every call, so the result
			// follows the current bag and user.
			ArrayList securities = m_GUIOwner.PersistentBag.Security;
			FDTUserInformation.userLevelEnum userLevel = m_GUIOwner.UserInfo.FDTUserInformation.userLevel;
			ActionAvailabilityEnum action1 = SecurityUtil.GetAccess(securities, action, userLevel);

			switch (action1)
			{
				case ActionAvailabilityEnum.Disable:
				case ActionAvailabilityEnum.Hidden: ctrl.Enabled = false; break;
				default: ctrl.Enabled = defaultenable; break;
			}
		}

		/// <summary>
		/// Same mapping as the Control overload: Disable or Hidden turns the menu item off, and any
		/// other value applies defaultenable.
		/// </summary>
		private void SetGUIActions(string action, MenuItem mi, bool defaultenable)
		{
			ArrayList securities = m_GUIOwner.PersistentBag.Security;
			FDTUserInformation.userLevelEnum userLevel = m_GUIOwner.UserInfo.FDTUserInformation.userLevel;
			ActionAvailabilityEnum action1 = SecurityUtil.GetAccess(securities, action, userLevel);

			switch (action1)
			{
				case ActionAvailabilityEnum.Disable:
				case ActionAvailabilityEnum.Hidden: mi.Enabled = false; break;
				default: mi.Enabled = defaultenable; break;
			}
		}
		#region Private Method
		/// <summary>
		/// Descript :
		///                 Load Data from NIBoardDTMPersistentBag saving file to DTM NIBoardDTMPersistentBag object
		/// </summary>
		private void LoadData()
		{
			// Fills the form from two sources: device-type settings (instanceSettings) and
			// per-instance data (persistBag). Images and links from both are shown in one list
			// each, with the device-type entries first.
			NIBoardDTMPersistentBag persistBag = (NIBoardDTMPersistentBag)m_GUIOwner.PersistentBag;
			NIBoardDTMSettings instanceSettings = (NIBoardDTMSettings)m_GUIOwner.Settings;
			rtxDeviceTypeComments.Text = instanceSettings.NIBoardComments;
			rtxDeviceInstanceComments.Text = persistBag.DTMInstanceComments;

			listView_Images.Items.Clear();
			foreach (ImageSettings img in instanceSettings.images)
			{
				// Each image is loaded in its own try block. A missing or unreadable file
				// (Image.FromFile throws) is reported through OnErrorMessage, and only that image
				// is skipped.
				try
				{
					ImageListViewItem imgItem = new ImageListViewItem();
					imgItem.FileName = img.FileName;
					imgItem.Alias = img.Alias;
					imgItem.Description = img.Description;
					imgItem.DeviceInstance = img.DeviceInstance;
					imgItem.Text = img.Alias;
					imgItem.Image = System.Drawing.Image.FromFile(img.FileName);

					listView_Images.Items.Add(imgItem);
				}
				catch (Exception ex)
				{
					((Jigfdt.Fdt100.IDtmEvents)m_GUIOwner).OnErrorMessage(m_GUIOwner.SystemTag, ex.Message);
				}
			}

			// Instance-level images are appended after the type-level ones, following the same
			// report-and-skip rule.
			foreach (ImageSettings img in persistBag.images)
			{
				try
				{
					ImageListViewItem imgItem = new ImageListViewItem();
					imgItem.FileName = img.FileName;
					imgItem.Alias = img.Alias;
					imgItem.Description = img.Description;
					imgItem.DeviceInstance = img.DeviceInstance;
					imgItem.Text = img.Alias;
					imgItem.Image = System.Drawing.Image.FromFile(img.FileName);

					listView_Images.Items.Add(imgItem);
				}
				catch (Exception ex)
				{
					((Jigfdt.Fdt100.IDtmEvents)m_GUIOwner).OnErrorMessage(m_GUIOwner.SystemTag, ex.Message);
				}
			}
			listView_Links.Items.Clear();
			foreach (LinkSettings link in instanceSettings.links)
			{
				LinkListViewItem item = new LinkListViewItem();
				item.Alias = link.LinkText;
				item.DeviceInstance = link.DeviceInstance;
				item.Text = link.LinkText;
				item.FileName = link.FileName;
				// An empty or null file name gets image 6. Otherwise the icon is cached per
				// extension: an unseen extension appends the shell icon to imageList1 and stores
				// its index. For example, the first ".pdf" link with 9 images already loaded gets
				// index 9, and later ".pdf" links reuse 9.
				if (item.FileName == null || item.FileName.Length == 0)
					item.ImageIndex = 6;
				else
				{
					int imageindex = 7;
					try
					{
						string extension = Path.GetExtension(item.FileName);
						if (m_fileIcons.Contains(extension))
							imageindex = (int)m_fileIcons[extension];
						else
						{
							// The index is read before Add because Add appends at the end, so
							// Count before the call is the slot the new icon takes.
							imageindex = imageList1.Images.Count;
							imageList1.Images.Add(CommonServices.IO.File.GetSmalIcon(item.FileName));
							m_fileIcons.Add(extension, imageindex);
						}
						item.ImageIndex = imageindex;
					}
					catch (Exception ex)
					{
						((Jigfdt.Fdt100.IDtmEvents)m_GUIOwner).OnErrorMessage(m_GUIOwner.SystemTag, ex.Message);
					}
				}

				listView_Links.Items.Add(item);
			}

			// Instance-level links follow the same icon rules and share the same extension cache.
			foreach (LinkSettings link in persistBag.links)
			{
				LinkListViewItem item = new LinkListViewItem();
				item.Alias = link.LinkText;
				item.DeviceInstance = link.DeviceInstance;
				item.Text = link.LinkText;
				item.FileName = link.FileName;
				if (item.FileName == null || item.FileName.Length == 0)
					item.ImageIndex = 6;
				else
				{
					int imageindex = 7;
					try
					{
						string extension = Path.GetExtension(item.FileName);
						if (m_fileIcons.Contains(extension))
							imageindex = (int)m_fileIcons[extension];
						else
						{
							imageindex = imageList1.Images.Count;
							imageList1.Images.Add(CommonServices.IO.File.GetSmalIcon(item.FileName));
							m_fileIcons.Add(extension, imageindex);
						}
						item.ImageIndex = imageindex;
					}
					catch (Exception ex)
					{
						((Jigfdt.Fdt100.IDtmEvents)m_GUIOwner).OnErrorMessage(m_GUIOwner.SystemTag, ex.Message);
					}
				}
				listView_Links.Items.Add(item);
			}

			// Both radio buttons are set explicitly so the pair always reflects the stored flag.
			rbtnIsNotMultiChannels.Checked = !persistBag.fMultiChannels;
			rbtnIsMultiChannels.Checked = persistBag.fMultiChannels;

			// Setting NumericUpDown.Value outside the control's Minimum..Maximum range throws
			// ArgumentOutOfRangeException, so an out-of-range persisted value stops LoadData here.
			nudPDTopologyTimeOut.Value = (decimal)persistBag.PDSanningTimeOut_sec;

			nudRequestTimeOut.Value = (decimal)persistBag.CalculatingTimeOut;
			nudRequestResponseTimeOut.Value = (decimal)persistBag.ResponseTimeOut;
			nudBoardLinkID.Value = (decimal)persistBag.NiBoardLinkID;

			chbInitialTraceEventLog.Checked = instanceSettings.InitialTraceToEventLog;
			chbTraceEventLog.Checked = persistBag.TraceToEventLog;
			chbTraceFile.Checked = persistBag.TraceToFile;
			txTraceFileName.Text = persistBag.TraceFileName;
			txTraceFolder.Text = persistBag.TraceFilePath;
			nudMaxFileLenght.Value = (decimal)persistBag.MaxFileLenght;
			nudMaxFileCount.Value = (decimal)persistBag.MaxFileCount;
			cbTraceLevel.SelectedItem = persistBag.TraceLevel;

			// Setting Checked or SelectedItem raises a change event only when the value actually
			// changes. Calling the handlers directly brings the dependent controls in line with
			// the loaded values in every case, so the handlers must accept null sender and args.
			cbTraceLevel_SelectedIndexChanged(null, null);

			chbTraceFile_CheckedChanged(null, null);

			FillSecurityAtoms();

			// Disabling Save and Cancel after every field is set leaves the loaded state marked as
			// unchanged, even if change handlers ran while the fields were being filled.
			btnSave.Enabled = false;
			btnCancel.Enabled = false;
		}
		#endregion

		/// <summary>
		/// Mirrors OnInit before the base release: it removes the state and device handlers, then
		/// detaches every bound data source so the controls drop their references to the channel
		/// collections.
		/// </summary>
		protected override bool OnPrepareToRelease()
		{
			CommunicationBoard c = (CommunicationBoard)m_GUIOwner;
			NIServerManager serverSided = (NIServerManager)c.CommunicationManager.ServerSide;

			// A freshly created delegate still removes the one added in OnInit, because delegate
			// equality compares target and method.
			m_GUIOwner.StateManager.StateChanged -= new StateChangedEventHandler(StateManager_StateChanged);

			// Device handlers are removed for every channel with a board interface, whether or not
			// OnInit was online. With standard event accessors, removing a handler that was never
			// added has no effect.
			foreach (NIChannel channel in serverSided.FdtChannels)
			{
				if (channel.BoardInterface != null)
				{
					foreach (PhysicalDevice pd in channel.ActualDevices)
					{
						pd.PropertyChanged -= new PropertyChangedEventHandler(PD_PropertyChanged);
					}
				}
			}

			// The tree and grids are repopulated or refreshed after their sources are nulled, so
			// they stop showing the released data.
			cyTreeView_ODTopology.DataSource = null;
			cyTreeView_ODTopology.DataMember = "";
			cyTreeView_ODTopology.PopulateData();

			listViewGrid_Channels.DataSource = null;
			listViewGrid_Channels.RefreshData();

			listViewGrid_LiveListChannels.DataSource = null;
			listViewGrid_LiveListChannels.RefreshData();
			listViewGrid_DiagnosticsChannels.DataSource = null;
			listViewGrid_DiagnosticsChannels.RefreshData();

			treeListView_Actions.DataSource = null;
			treeListView_ScreenSecurity.DataSource = null;
			treeListView_GUIActionSecurity.DataSource = null;

			return base.OnPrepareToRelease();
		}

		/// <summary>
		/// Any persisted-setting change enables Save and Cancel. LoadData switches both off again
		/// after a reload.
		/// </summary>
		private void persistedSettingsChanged(object sender, EventArgs e)
		{
			btnSave.Enabled = true;
			btnCancel.Enabled = true;
		}
		/// <summary>
		/// Does the same for instance settings; the two handlers are kept separate.
		/// </summary>
		private void instanceSettingsChanged(object sender, EventArgs e)
		{
			btnSave.Enabled = true;
			btnCancel.Enabled = true;
		}

		#region Communication tab
		/// <summary>
		/// Shows the form modally with this control as its owner.
		/// </summary>
		internal DialogResult ShowDialog(Form frm)
		{
			return frm.ShowDialog(this);
		}

		/// <summary>
		/// Hands the board's communication units to the manager watcher.
		/// </summary>
		private void BindCommunicationsDiagnostic()
		{
			CommunicationBoard c = (CommunicationBoard)m_GUIOwner;
			this.ctrlCommunicationManagerWatcher1.CommunicationUnitContainer = c.m_commUnits;
		}

		/// <summary>
		/// A null channel clears the task pool watcher instead of throwing.
		/// </summary>
		private void BindChannelDiagnosticToChannel(NIChannel channel)
		{
			this.ctrlTaskPoolWatcher1.TaskPool = (channel == null) ? null : channel.m_TaskPool;
		}
		#endregion
	}
}
