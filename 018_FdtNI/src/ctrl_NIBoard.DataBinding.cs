/*
 * Binds the NI board control's grids to one channel's physical devices, scheduled request
 * statistics and linked configured DTMs, shows one watched request statistic as a value list and a
 * pie chart, builds the three security atom lists, and reacts to DTM state changes. The watched
 * statistic is kept in listView_Statistic.Tag. WireStatisticObject subscribes to its parent list,
 * StatisticsChanged posts each list change to the UI thread, and UIThread_StatisticsChanged
 * redraws only when the changed item is that Tag. FillSecurityAtoms fills m_FFSecurity,
 * m_ScreenSecurity and m_GUIActionSecurity, which BindSecurity uses as data sources, and every
 * rook's edits reach persistence through Securty_DataChanged. Entering the Online state subscribes
 * PD_PropertyChanged to device changes, and GoingOffline removes those subscriptions.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using CommonServices;
using CommonServices.Enterprise.Data;
using Fdt.Communication;
using Fdt.DeviceTypes;
using Fdt.NI.BoardUtils;
using Fdt.NI.Communication;
using Fdt.NI.Security;
using Fdt.Windows.Forms;
using Jigfdt.Fdt100;

namespace Fdt.NI
{
	/// <summary>
	/// COM-visible UI control for the NI-FMS (FBUS) Communication DTM
	/// </summary>
    public partial class ctrl_NIBoard : FdtTypeManagerGUI
    {
        #region Privates

        /// <summary>
        /// Binds the ListViewGrid_ActualDevicesStatistics and ctrl_FMSStatisticChart1 to the channel
        /// </summary>
        private void BindDiagnosticsControlsToChannel(NIChannel channel)
        {
            // get rid of old statistics
            DisplayStatValues(null);

            // bind list of all devices on the channel
            if (listViewGrid_ActualDevicesStatistics.DataProperties == null)
            {
                // Column descriptors are created only on the first call, while DataProperties is
                // still null; later calls reuse them and only swap the data source. DeviceID is
                // both the row key and the first shown column.
                listViewGrid_ActualDevicesStatistics.KeyProperty = TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "DeviceID", typeof(string));
                listViewGrid_ActualDevicesStatistics.DataProperties = new PropertyDescriptorCollection(new PropertyDescriptor[]
					{
						listViewGrid_ActualDevicesStatistics.KeyProperty,
						TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "PDTag", typeof(string)),
						TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "hexAddress", typeof(string)),
						TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "DisconnectCounter", typeof(int)),
						TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "Started", typeof(int)),
						TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "Succeed", typeof(int)),
						TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "Failed", typeof(int)),
						TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "TimedOut", typeof(int)),
						TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "ResponseFailed", typeof(int)),
						TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "ResponseTimedOut", typeof(int)),
					});
            }
            // A channel without a BoardInterface gives an empty grid rather than its
            // ActualDevices, so devices are listed only while the board interface exists.
            if (channel != null && channel.BoardInterface != null)
            {
                listViewGrid_ActualDevicesStatistics.DataSource = channel.ActualDevices;
            }
            else
            {
                listViewGrid_ActualDevicesStatistics.DataSource = null;
            }
            // RefreshData runs after either branch so the grid redraws after every source change,
            // including when it is cleared to null.
            listViewGrid_ActualDevicesStatistics.RefreshData();

            // bind list of all scheduled checks
            if (listViewGrid_ScheduledStats.DataProperties == null)
            {
                // Rows are keyed by the Guid ID, but unlike the device grids the key is not one of
                // the shown columns; only Name, NextRun and ScheduleStatus appear.
                listViewGrid_ScheduledStats.KeyProperty = TypeDescriptor.CreateProperty(typeof(RequestStatistic), "ID", typeof(Guid));
                listViewGrid_ScheduledStats.DataProperties = new PropertyDescriptorCollection(new PropertyDescriptor[]
					{
						TypeDescriptor.CreateProperty(typeof(RequestStatistic), "Name", typeof(string)),
						TypeDescriptor.CreateProperty(typeof(RequestStatistic), "NextRun", typeof(string)),
						TypeDescriptor.CreateProperty(typeof(RequestStatistic), "ScheduleStatus", typeof(ScheduleStatusEnum)),
					});
            }
            // Unlike the device grid, the schedule list is bound whenever the channel is non-null,
            // whether or not BoardInterface is set.
            listViewGrid_ScheduledStats.DataSource = channel == null ? null : channel.RequestStatistics;
            listViewGrid_ScheduledStats.RefreshData();
        }

        /// <summary>
        /// Binds the live list tab to the channel: the configured DTMs linked to it and the
        /// physical devices found on it. A null channel empties both grids.
        /// </summary>
        private void BindLiveListControlsToChannel(NIChannel channel)
        {
            // bind list of ConfiguredDevices on the channel
            listViewGrid_ConfiguredDevices.KeyProperty = TypeDescriptor.CreateProperty(typeof(ConfiguredDTM), "SystemTag", typeof(string));
            // The SystemTag key is assigned on every call, outside this check, while the columns
            // are built only once; SystemTag keys the rows but is not shown.
            if (listViewGrid_ConfiguredDevices.DataProperties == null)
            {
                listViewGrid_ConfiguredDevices.DataProperties = new PropertyDescriptorCollection(new PropertyDescriptor[]
					{
						TypeDescriptor.CreateProperty(typeof(ConfiguredDTM), "Tag", typeof(string)),
						TypeDescriptor.CreateProperty(typeof(ConfiguredDTM), "Adress", typeof(string)),
                        TypeDescriptor.CreateProperty(typeof(ConfiguredDTM), "Name", typeof(string)),
					});
            }
            // The channel is cast to FdtChannel to reach LinkedObjects, and this list does not
            // depend on BoardInterface.
            listViewGrid_ConfiguredDevices.DataSource = channel == null ? null : ((FdtChannel)channel).LinkedObjects;
            listViewGrid_ConfiguredDevices.RefreshData();

            // bind list of all devices on the channel
            if (listViewGrid_ActualDevices.DataProperties == null)
            {
                listViewGrid_ActualDevices.KeyProperty = TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "DeviceID", typeof(string));
                listViewGrid_ActualDevices.DataProperties = new PropertyDescriptorCollection(new PropertyDescriptor[]
					{
						listViewGrid_ActualDevices.KeyProperty,
						TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "PDTag", typeof(string)),
						TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "hexAddress", typeof(string)),
						TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "Manufacturer", typeof(string)),
						TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "DevType", typeof(string)),
						TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "deviceRevision", typeof(string)),
						TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "ddRevision", typeof(string)),
					});
            }
            // As in the diagnostics grid, ActualDevices is bound only while a BoardInterface is
            // present; otherwise the grid is emptied.
            if (channel != null && channel.BoardInterface != null)
            {
                listViewGrid_ActualDevices.DataSource = channel.ActualDevices;
            }
            else
            {
                listViewGrid_ActualDevices.DataSource = null;
            }
            listViewGrid_ActualDevices.RefreshData();
        }

        /// <summary>
        /// Runs for any property change on a subscribed PhysicalDevice. It acts only when the
        /// sender is the device selected in the live device grid, matched by ID. It then enables or
        /// disables the firmware-update action from pd.IsSupported, so the button follows the
        /// selected device and changes on other devices are ignored.
        /// </summary>
        private void PD_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (((ListView)listViewGrid_ActualDevices).SelectedItems.Count > 0)
            {
                PhysicalDevice pd = sender as PhysicalDevice;
                // Only the first selected item is compared; its Tag holds the PhysicalDevice bound
                // to that row.
                ListViewItem lvi = ((ListView)listViewGrid_ActualDevices).SelectedItems[0];
                if (((PhysicalDevice)lvi.Tag).ID == pd.ID)
                {
                    SetGUIActions(c_UpdateFirmware, btnUpdateFirmware, pd.IsSupported);
                }
            }
        }

        /// <summary>
        /// Displays diagnostic values in the control
        /// </summary>
        private void DisplayStatValues(RequestStatistic statistic)
        {
            // statistic could be null when we're called to clear the values display
            if (statistic == null)
            {
                // The six rows, in fixed order, are Started, Succeed, Failed, TimedOut,
                // ResponseFailed and ResponseTimedOut, with the value in sub-item 1. They are
                // cleared to empty text only while the list is visible.
                if (listView_Statistic.Visible)
                {
                    listView_Statistic.Items[0].SubItems[1].Text = "";
                    listView_Statistic.Items[1].SubItems[1].Text = "";
                    listView_Statistic.Items[2].SubItems[1].Text = "";
                    listView_Statistic.Items[3].SubItems[1].Text = "";

                    listView_Statistic.Items[4].SubItems[1].Text = "";
                    listView_Statistic.Items[5].SubItems[1].Text = "";
                }
                // When clearing, the chart is reset whether or not it is visible.
                ctrl_FMSStatisticChart1.ResetValues();
                return;
            }
            // update the statistics list view
            if (listView_Statistic.Visible)
            {
                // Row positions must match the order used when clearing; a row added or moved in
                // the designer shifts every value.
                listView_Statistic.Items[0].SubItems[1].Text = statistic.Started.ToString();
                listView_Statistic.Items[1].SubItems[1].Text = statistic.Succeed.ToString();
                listView_Statistic.Items[2].SubItems[1].Text = statistic.Failed.ToString();
                listView_Statistic.Items[3].SubItems[1].Text = statistic.TimedOut.ToString();

                listView_Statistic.Items[4].SubItems[1].Text = statistic.ResponseFailed.ToString();
                listView_Statistic.Items[5].SubItems[1].Text = statistic.ResponseTimedOut.ToString();
            }
            if (ctrl_FMSStatisticChart1.Visible)
            {
                // create object data to bind to the pie chart
                long total = statistic.Started + statistic.Succeed + statistic.Failed + statistic.TimedOut + statistic.ResponseFailed + statistic.ResponseTimedOut;
                // total sums all six counters. For example, Started 10, Succeed 8, Failed 1,
                // TimedOut 1 and the rest 0 gives 20, so the pie is drawn; all zeros gives 0, and
                // the chart is reset instead of being bound to slices with no area.
                if (total > 0)
                {
                    // The counts and the label array line up by index; reordering one without the
                    // other puts labels on the wrong slices.
                    double[] xAxis = new double[]
						{
							(double) statistic.Started,
							(double) statistic.Succeed,
							(double) statistic.Failed,
							(double) statistic.TimedOut,
							(double) statistic.ResponseFailed,
							(double) statistic.ResponseTimedOut,
						};
                    string[] yAxis = new string[]
						{
							"Started",
							"Succeed",
							"Failed",
							"TimedOut",
							"ResponseFailed",
							"ResponseTimedOut",
						};

                    // The label strings are passed as the X values and the counts as the Y values,
                    // so the array names xAxis and yAxis are swapped relative to their use.
                    ctrl_FMSStatisticChart1.PieChartSeries.Points.DataBindXY(yAxis, new System.Collections.IEnumerable[] { xAxis });
                }
                else
                {
                    ctrl_FMSStatisticChart1.ResetValues();
                }
            }
        }

        /// <summary>
        /// Called when collections of statitics are changed
        /// </summary>
        private void StatisticsChanged(object sender, ListChangedEventArgs e)
        {
            // ListChanged may be raised off the UI thread, so the work is queued to the control's
            // thread with BeginInvoke. Unlike StateManager_StateChanged, it never checks
            // InvokeRequired and always posts asynchronously.
            BeginInvoke(new ListChangedEventHandler(UIThread_StatisticsChanged), new object[] { sender, e });
        }

        /// <summary>
        /// On UI thread: Called when statistic's properties change
        /// </summary>
        private void UIThread_StatisticsChanged(object sender, ListChangedEventArgs e)
        {
            // Only ItemChanged is handled; adds, removes and resets in the parent list leave the
            // display untouched.
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemChanged:
                    {
                        // e is cast to ComponentListChangedEventArgs, so the list raising
                        // ItemChanged must use that argument type.
                        IDataComponent component = ((ComponentListChangedEventArgs)e).newValue;
                        // The reference check against Tag means that, of all the components in the
                        // shared parent list, only the currently wired statistic refreshes the
                        // display.
                        if (component == listView_Statistic.Tag)
                            //				-- component may have been disposed, it's ok
                            DisplayStatValues((RequestStatistic)component);
                        break;
                    }
            }
        }

        /// <summary>
        /// Wires the statistic object for updating the statistic tree list view
        /// </summary>
        private void WireStatisticObject(RequestStatistic stat)
        {
            // paranoia
            if (stat == null) return;

            // The values are shown at once, then the parent container's ListChanged is subscribed,
            // and the Tag is set last as the key that UIThread_StatisticsChanged compares against.
            // UnWireStatisticObject finds the list to detach from through this Tag, so it must run
            // before another statistic is wired.
            DisplayStatValues(stat);
            IBindingList parentList = ((DataComponent)stat).DataSite.DataContainer;
            parentList.ListChanged += new ListChangedEventHandler(StatisticsChanged);
            listView_Statistic.Tag = stat;
        }

        /// <summary>
        /// Unwires the current statistic object
        /// </summary>
        private void UnWireStatisticObject()
        {
            // The Tag is the only record of which statistic is wired. Removing a newly built
            // delegate works because delegate removal matches on target and method.
            RequestStatistic stat = (RequestStatistic)listView_Statistic.Tag;
            IBindingList list = null;
            if (stat != null)
            {
                list = ((DataComponent)stat).DataSite.DataContainer;
                list.ListChanged -= new ListChangedEventHandler(StatisticsChanged);
            }
            // A null Tag makes any ItemChanged already queued by BeginInvoke fail the reference
            // check, so a late event does not redraw.
            listView_Statistic.Tag = null;
        }

        /// <summary>
        /// Binds the security controls
        /// </summary>
        private void BindSecurity()
        {
            //bind the actions
            if (treeListView_Actions.DataProperties == null)
            {
                // All three tree lists use the same SecurityAtomRook columns: the action and its
                // availability for the Observer, Operator, Maintenance and Planning roles, keyed
                // by ID. The columns are built once per list.
                treeListView_Actions.KeyProperty = TypeDescriptor.CreateProperty(typeof(SecurityAtomRook), "ID", typeof(Guid));
                treeListView_Actions.DataProperties = new PropertyDescriptorCollection(new PropertyDescriptor[]
					{
						TypeDescriptor.CreateProperty(typeof(SecurityAtomRook), "Action", typeof(string)),
						TypeDescriptor.CreateProperty(typeof(SecurityAtomRook), "Observer", typeof(ActionAvailabilityEnum)),
						TypeDescriptor.CreateProperty(typeof(SecurityAtomRook), "Operator", typeof(ActionAvailabilityEnum)),
						TypeDescriptor.CreateProperty(typeof(SecurityAtomRook), "Maintenance", typeof(ActionAvailabilityEnum)),
						TypeDescriptor.CreateProperty(typeof(SecurityAtomRook), "Planning", typeof(ActionAvailabilityEnum)),
					});
            }
            // The three data sources are the containers that FillSecurityAtoms clears and refills.
            treeListView_Actions.DataSource = m_FFSecurity;

            if (treeListView_ScreenSecurity.DataProperties == null)
            {
                treeListView_ScreenSecurity.KeyProperty = TypeDescriptor.CreateProperty(typeof(SecurityAtomRook), "ID", typeof(Guid));
                treeListView_ScreenSecurity.DataProperties = new PropertyDescriptorCollection(new PropertyDescriptor[]
					{
						TypeDescriptor.CreateProperty(typeof(SecurityAtomRook), "Action", typeof(string)),
						TypeDescriptor.CreateProperty(typeof(SecurityAtomRook), "Observer", typeof(ActionAvailabilityEnum)),
						TypeDescriptor.CreateProperty(typeof(SecurityAtomRook), "Operator", typeof(ActionAvailabilityEnum)),
						TypeDescriptor.CreateProperty(typeof(SecurityAtomRook), "Maintenance", typeof(ActionAvailabilityEnum)),
						TypeDescriptor.CreateProperty(typeof(SecurityAtomRook), "Planning", typeof(ActionAvailabilityEnum)),
					});
            }
            treeListView_ScreenSecurity.DataSource = m_ScreenSecurity;

            //bind the screen actions
            if (treeListView_GUIActionSecurity.DataProperties == null)
            {
                treeListView_GUIActionSecurity.KeyProperty = TypeDescriptor.CreateProperty(typeof(SecurityAtomRook), "ID", typeof(Guid));
                treeListView_GUIActionSecurity.DataProperties = new PropertyDescriptorCollection(new PropertyDescriptor[]
					{
						TypeDescriptor.CreateProperty(typeof(SecurityAtomRook), "Action", typeof(string)),
						TypeDescriptor.CreateProperty(typeof(SecurityAtomRook), "Observer", typeof(ActionAvailabilityEnum)),
						TypeDescriptor.CreateProperty(typeof(SecurityAtomRook), "Operator", typeof(ActionAvailabilityEnum)),
						TypeDescriptor.CreateProperty(typeof(SecurityAtomRook), "Maintenance", typeof(ActionAvailabilityEnum)),
						TypeDescriptor.CreateProperty(typeof(SecurityAtomRook), "Planning", typeof(ActionAvailabilityEnum)),
					});
            }
            treeListView_GUIActionSecurity.DataSource = m_GUIActionSecurity;
        }

        /// <summary>
        /// Fills the security atom containers
        /// </summary>
        private void FillSecurityAtoms()
        {
            //build a hashtable of fixed security atoms
            HybridDictionary defaultSecurityAtoms = new HybridDictionary();

            // Nine default atoms are built, each with the ScreenAction target and keyed by its
            // action name. HybridDictionary.Add throws on a duplicate key, so these action
            // constants must be distinct.
            SecurityAtom sa = new SecurityAtom();
            sa.Action = c_ChangePDTag;
            sa.Target = ActionTargetEnum.ScreenAction;
            defaultSecurityAtoms.Add(c_ChangePDTag, sa);

            sa = new SecurityAtom();
            sa.Action = c_ChangePDAddress;
            sa.Target = ActionTargetEnum.ScreenAction;
            defaultSecurityAtoms.Add(c_ChangePDAddress, sa);

            sa = new SecurityAtom();
            sa.Action = c_RequestStatistic;
            sa.Target = ActionTargetEnum.ScreenAction;
            defaultSecurityAtoms.Add(c_RequestStatistic, sa);

            sa = new SecurityAtom();
            sa.Action = c_ParameterStatistic;
            sa.Target = ActionTargetEnum.ScreenAction;
            defaultSecurityAtoms.Add(c_ParameterStatistic, sa);

            sa = new SecurityAtom();
            sa.Action = c_EditLink;
            sa.Target = ActionTargetEnum.ScreenAction;
            defaultSecurityAtoms.Add(c_EditLink, sa);

            sa = new SecurityAtom();
            sa.Action = c_EditImages;
            sa.Target = ActionTargetEnum.ScreenAction;
            defaultSecurityAtoms.Add(c_EditImages, sa);

            sa = new SecurityAtom();
            sa.Action = c_UpdateFirmware;
            sa.Target = ActionTargetEnum.ScreenAction;
            defaultSecurityAtoms.Add(c_UpdateFirmware, sa);

            sa = new SecurityAtom();
            sa.Action = c_EditDeviceComments;
            sa.Target = ActionTargetEnum.ScreenAction;
            defaultSecurityAtoms.Add(c_EditDeviceComments, sa);

            sa = new SecurityAtom();
            sa.Action = c_EditInstanceComments;
            sa.Target = ActionTargetEnum.ScreenAction;
            defaultSecurityAtoms.Add(c_EditInstanceComments, sa);

            //clear out containers
            m_FFSecurity.Clear();
            // All three containers are emptied so that each call rebuilds them from the persistent
            // bag instead of appending to the previous contents.
            m_ScreenSecurity.Clear();
            m_GUIActionSecurity.Clear();

            //add existing atoms, remove duplicates
            ArrayList securityAtoms = ((NIBoardDTMPersistentBag)m_GUIOwner.PersistentBag).Security;
            // Each persisted atom is wrapped in a SecurityAtomRook and routed by Target. Screen
            // and ScreenAction atoms also remove the default with the same action so it is not
            // added twice, and atoms with any other target are skipped.
            foreach (SecurityAtom atom in securityAtoms)
            {
                // FFAction atoms never remove defaults, because the defaults are all GUI actions and
                // global entries are keyed separately.
                if (atom.Target == ActionTargetEnum.FFAction)
                {
                    SecurityAtomRook rook = new SecurityAtomRook(atom);
                    // The empty BeginEdit/EndEdit pair runs before DataChanged is subscribed, so
                    // anything it raises reaches no handler of this control.
                    rook.BeginEdit();
                    rook.EndEdit();
                    m_FFSecurity.Add(rook);
                    rook.DataChanged += new DataChangedHandler(Securty_DataChanged);
                }
                else
                if (atom.Target == ActionTargetEnum.Screen)
                {
                    SecurityAtomRook rook = new SecurityAtomRook(atom);
                    rook.BeginEdit();
                    rook.EndEdit();
                    m_ScreenSecurity.Add(rook);
                    rook.DataChanged += new DataChangedHandler(Securty_DataChanged);
                    // Removal uses the action name as the key; HybridDictionary.Remove on a
                    // missing key does nothing, so persisted actions without a matching default
                    // are fine.
                    defaultSecurityAtoms.Remove(atom.Action);
                }
                else
                    if (atom.Target == ActionTargetEnum.ScreenAction)
                    {
                        SecurityAtomRook rook = new SecurityAtomRook(atom);
                        rook.BeginEdit();
                        rook.EndEdit();
                        m_GUIActionSecurity.Add(rook);
                        rook.DataChanged += new DataChangedHandler(Securty_DataChanged);
                        defaultSecurityAtoms.Remove(atom.Action);
                    }
            }

            //add default atoms
            foreach (SecurityAtom atom in defaultSecurityAtoms.Values)
            {
                // Each remaining default is appended to the Security list taken from the
                // persistent bag, so it becomes a persisted entry. The loop enumerates
                // defaultSecurityAtoms, not securityAtoms, so adding to that list during iteration
                // does not disturb it.
                securityAtoms.Add(atom);
                SecurityAtomRook rook = new SecurityAtomRook(atom);
                rook.BeginEdit();
                rook.EndEdit();
                // Only Screen and ScreenAction targets are routed. A default of any other target
                // would be persisted and wired but shown in no list.
                if (atom.Target == ActionTargetEnum.Screen)
                {
                    m_ScreenSecurity.Add(rook);
                }
                else
                if (atom.Target == ActionTargetEnum.ScreenAction)
                {
                    m_GUIActionSecurity.Add(rook);
                }
                // Default rooks are subscribed after their edit pair, like the persisted ones, so
                // later edits to them reach persistence too.
                rook.DataChanged += new DataChangedHandler(Securty_DataChanged);
            }
        }

        /// <summary>
        /// Handles persistent setting changes occuring in GUI
        /// </summary>
        public void Securty_DataChanged(IDataComponent sender, EventArgs e)
        {
            //if changed a screen name, notify DTMHost of Function change
            if (sender is SecurityAtomRook && ((SecurityAtomRook)sender).Target == ActionTargetEnum.Screen)
            {
                ((IDtmEvents)m_GUIOwner.FdtContainer).OnFunctionChanged(m_GUIOwner.SystemTag);
            }

            //persist with the DTM 
            persistedSettingsChanged(sender, e);
        }

        /// <summary>
        /// Special handler for StateManager.StateChanged event
        /// </summary>
        public void StateManager_StateChanged(object sender, global::CommonServices.StateChangedEventArgs args)
        {
            // From a worker thread the call is posted to the UI thread; on the UI thread it runs
            // synchronously in place.
            if (InvokeRequired)
            {
                this.BeginInvoke(new StateChangedEventHandler(UIThread_StateManager_StateChanged), new object[] { sender, args });
                return;
            }
            UIThread_StateManager_StateChanged(sender, args);
        }

        /// <summary>
        /// UI thread variant of StateManager_StateChanged
        /// </summary>
        private void UIThread_StateManager_StateChanged(object sender, global::CommonServices.StateChangedEventArgs args)
        {
            // args.State is shown as is, and the same string is compared against "Configured",
            // "Online" and "GoingOffline".
            statusBarPanel_DTMState.Text = "DTM State: " + args.State;

            // The multi-channel radio buttons are usable only in the Configured state. The add and
            // remove channel buttons are enabled there only when multi-channel is checked;
            // otherwise they keep their earlier state.
            if (args.State == "Configured")
            {
                rbtnIsMultiChannels.Enabled = true;
                rbtnIsNotMultiChannels.Enabled = true;
                if (rbtnIsMultiChannels.Checked)
                {
                    btnAddChannel.Enabled = true;
                    btnRemoveChannel.Enabled = true;
                }
            }
            else
            {
                rbtnIsMultiChannels.Enabled = false;
                rbtnIsNotMultiChannels.Enabled = false;
                btnAddChannel.Enabled = false;
                btnRemoveChannel.Enabled = false;
            }

            if (args.State == "Online")
            {
                // These casts assume the owner is a CommunicationBoard whose server side is an
                // NIServerManager; any other type throws InvalidCastException.
                CommunicationBoard board = (CommunicationBoard)m_GUIOwner;
                NIServerManager serverSide = (NIServerManager)board.CommunicationManager.ServerSide;
                foreach (NIChannel channel in serverSide.FdtChannels)
                {
                    if (channel.BoardInterface != null)
                    {
                        // Scanning starts on each channel that has a board interface, and every
                        // device in ActualDevices at this moment is subscribed. Devices that
                        // appear later are not subscribed here.
                        channel.BoardInterface.StartAllDeviceScanning();
                        foreach (PhysicalDevice pd in channel.ActualDevices)
                        {
                            pd.PropertyChanged += PD_PropertyChanged;
                        }
                    }
                }
            }
            else
            {
                // GoingOffline detaches PD_PropertyChanged from the devices currently listed on
                // channels with a board interface; every other state leaves the subscriptions
                // unchanged.
                if (args.State == "GoingOffline")
                {
                    CommunicationBoard board = (CommunicationBoard)m_GUIOwner;
                    NIServerManager serverSide = (NIServerManager)board.CommunicationManager.ServerSide;
                    foreach (NIChannel channel in serverSide.FdtChannels)
                    {
                        if (channel.BoardInterface != null)
                        {
                            foreach (PhysicalDevice pd in channel.ActualDevices)
                            {
                                pd.PropertyChanged -= PD_PropertyChanged;
                            }
                        }
                    }

                }
            }
        }
        #endregion
	}
}
