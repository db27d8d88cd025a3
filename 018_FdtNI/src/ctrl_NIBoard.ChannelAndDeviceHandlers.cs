/*
 * Event handlers of the NI board control that open dialogs for firmware update, configured-device
 * address and tag, and channel properties, and that keep the server manager's channel list in step
 * with the board's persistent bag. Most handlers read the current selection from a list grid and
 * act on the object behind it. That object comes either from the row's Tag or from indexing the
 * server manager's FdtChannels with the selected row index. Changes to stored data end by calling
 * persistedSettingsChanged, while the single/multi-channel switch calls instanceSettingsChanged. A
 * four-character key buffer reveals the diagnostics tabs and binds their channel grid.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Fdt.NI.BoardUtils;
using Fdt.NI.Communication;
using CommonServices.Communication;
using CommonServices.Enterprise.Data;
using CommonServices.Enterprise.Design;
using CommonServices.InteropServices;
using Fdt.NI.Windows.Forms;


namespace Fdt.NI
{
    public partial class ctrl_NIBoard : Fdt.Windows.Forms.FdtTypeManagerGUI
    {
        /// <summary>
        /// Opens the firmware dialog for the first selected physical device. The dialog gets that
        /// device's stored download domains and every supported device of the same type whose ID
        /// shares its first ten characters. The persisted settings are flagged changed only if the
        /// dialog reports that it persisted domains.
        /// </summary>
        private void btnUpdateFirmware_Click(object sender, EventArgs e)
        {
            if (listViewGrid_ActualDevices.SelectedItems.Count > 0)
            {
                Fdt.NI.Windows.Forms.frmUpdateFirmware frm = new Fdt.NI.Windows.Forms.frmUpdateFirmware();

                ListViewItem lvi = listViewGrid_ActualDevices.SelectedItems[0];

                // The row's Tag holds the PhysicalDevice object shown in that row.
                frm.PD = (PhysicalDevice)lvi.Tag;
                frm.FdtTypeManager = m_GUIOwner;

                if (frm.PD != null)
                {

                    //Find and set the download inforation for device.
                    frm.PersistDownDomInfoCollection = ((NIBoardDTMPersistentBag)m_GUIOwner.PersistentBag).
                        DomainsCollection.FindAll(delegate(DownloadDomainInfo domain)
                    {
                        return domain.PhysDevID == frm.PD.DeviceID;
                    });

                    frm.ActualDevices = new System.Collections.Generic.List<PhysicalDevice>();

                    //Find a physical device grupped by address and acutual versions
                    foreach (PhysicalDevice pd in (IEnumerable)listViewGrid_ActualDevices.DataSource)
                    {
                        // A device joins the group only if it is supported, has the same DevType
                        // and shares the first ten ID characters; the selected device's own entry
                        // matches too when it is in the data source and supported.
                        if (pd.IsSupported && (pd.DeviceID.Substring(0, 10) == frm.PD.DeviceID.Substring(0, 10))
                            && (frm.PD.DevType == pd.DevType))
                        {
                            frm.ActualDevices.Add(pd);
                        }
                    }

                    // The dialog is modal, so the persisted-domains check below runs only after it
                    // closes.
                    frm.ShowDialog(this);

                    if (frm != null && frm.PersistedDomains)
                    {
                        this.persistedSettingsChanged(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the address/tag dialog for the first selected configured device with the tag
        /// option preselected; this handler itself flags no settings change.
        /// </summary>
        private void btnSetCDTag_Click(object sender, EventArgs e)
        {
            if (this.listViewGrid_ConfiguredDevices.SelectedItems.Count > 0)
            {
                frmCDSetAddressTag frm = new frmCDSetAddressTag();

                ListViewItem lvi = this.listViewGrid_ConfiguredDevices.SelectedItems[0];

                frm.CD = (Fdt.DeviceTypes.ConfiguredDTM)lvi.Tag;
                frm.FdtTypeManager = this.m_GUIOwner;

                frm.rbtnSetPDTag.Checked = true;

                if (frm.CD != null)
                {
                    frm.ShowDialog();
                }
            }
        }

        private void btnSetCDAddress_Click(object sender, EventArgs e)
        {
            if (this.listViewGrid_ConfiguredDevices.SelectedItems.Count > 0)
            {
                frmCDSetAddressTag frm = new frmCDSetAddressTag();

                ListViewItem lvi = this.listViewGrid_ConfiguredDevices.SelectedItems[0];

                frm.CD = (Fdt.DeviceTypes.ConfiguredDTM)lvi.Tag;
                frm.FdtTypeManager = this.m_GUIOwner;

                frm.rbtnSetPDTag.Checked = true;
                // Checking and then unchecking leaves the tag option cleared, which is the only
                // difference from btnSetCDTag_Click.
                frm.rbtnSetPDTag.Checked = false;

                if (frm.CD != null)
                {
                    frm.ShowDialog();
                }
            }

        }

        /// <summary>
        /// Single-channel mode is kept only while fewer than two channels exist, and then the add
        /// and remove buttons are disabled. With two or more channels the multi-channel option is
        /// checked again instead. Leaving single-channel mode re-enables both buttons. The instance
        /// settings are flagged changed in every case.
        /// </summary>
        private void rbtnIsNotMultiChannels_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnIsNotMultiChannels.Checked)
            {
                if (listViewGrid_Channels.Items.Count < 2)
                {
                    btnAddChannel.Enabled = false;
                    btnRemoveChannel.Enabled = false;
                }
                else
                {
                    rbtnIsMultiChannels.Checked = true;
                }
            }
            else
            {
                btnAddChannel.Enabled = true;
                btnRemoveChannel.Enabled = true;
            }

            this.instanceSettingsChanged(sender, e);
        }

        /// <summary>
        /// Creates a channel through the properties dialog. Channel starts null, and it is used
        /// only when the dialog returns OK with a non-null Channel. The channel is then registered
        /// with the server manager and its persistent bag is appended to the board's stored
        /// NIChannels, so both lists grow together.
        /// </summary>
        private void btnAddChannel_Click(object sender, EventArgs e)
        {
            CommunicationBoard NICommBoard = ((CommunicationBoard)this.m_GUIOwner);
            NIServerManager NIServerMng = (NIServerManager)NICommBoard.CommunicationManager.ServerSide;  

            frmChannelProperties frm = new frmChannelProperties();            

            frm.dtm = NICommBoard;

            frm.Channel = null;
            if ((frm.ShowDialog(this) == DialogResult.OK) && frm.Channel != null)
            {
                frm.Channel.BeginEdit();
                frm.Channel.EndEdit();

                NIServerMng.AddChannel(frm.Channel);

                NIChannel Channel = frm.Channel;

                ((NIBoardDTMPersistentBag)m_GUIOwner.PersistentBag).NIChannels.Add(Channel.PersistentBag);
                this.persistedSettingsChanged(new object(), new EventArgs());
            }
        }

        private void btnEditChannel_Click(object sender, EventArgs e)
        {
            // The selected row index is used directly as an index into FdtChannels, so the grid
            // rows must be in the same order as the server manager's channels.
            if (this.listViewGrid_Channels.SelectedIndices.Count == 0)
            {
                return;
            }

            CommunicationBoard NICommBoard = ((CommunicationBoard)this.m_GUIOwner);
            NIServerManager NIServerMng = (NIServerManager)NICommBoard.CommunicationManager.ServerSide;

            frmChannelProperties frm = new frmChannelProperties();
            frm.dtm = NICommBoard;

            NIChannel ch = (NIChannel)NIServerMng.FdtChannels[this.listViewGrid_Channels.SelectedIndices[0]];
            frm.Channel = (NIChannel)ch;

            try
            {
                if (frm.ShowDialog(this) == DialogResult.OK && frm.Channel != null)
                {
                    frm.Channel.BeginEdit();
                    frm.Channel.EndEdit();

                    // The edited channel is saved through the Save button's handler before the
                    // persisted settings are flagged changed; any exception from the dialog or the
                    // saving is caught and discarded without a message.
                    btnSave_Click(new object(), new EventArgs());
                    persistedSettingsChanged(new object(), new EventArgs());
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Removes the selected channel only when at least two channels are listed and no
        /// configured devices are linked to it, so a board always keeps one channel and linked
        /// channels stay in place.
        /// </summary>
        private void btnRemoveChannel_Click(object sender, EventArgs e)
        {
            if (this.listViewGrid_Channels.SelectedIndices.Count == 0)
            {
                return;
            }

            if (listViewGrid_Channels.Items.Count < 2)
            {
                MessageBox.Show("At least one channel must exist!");
                return;
            }

            CommunicationBoard NICommBoard = ((CommunicationBoard)this.m_GUIOwner);
            NIServerManager NIServerMng = (NIServerManager)NICommBoard.CommunicationManager.ServerSide;

            NIChannel ch = (NIChannel)NIServerMng.FdtChannels[this.listViewGrid_Channels.SelectedIndices[0]];
            if (ch.LinkedObjects.Count == 0)
            {
                // The channel leaves the server manager first. Its bag is removed from the board's
                // stored NIChannels only if it still has a BoardInterface, and the settings are
                // flagged changed either way.
                NIServerMng.RemoveChannel(ch);

                //re-remove the channel from the board
                if (ch.BoardInterface != null)
                {
                    ((NIBoardDTMPersistentBag)m_GUIOwner.PersistentBag).NIChannels.Remove(ch.PersistentBag);
                }
                this.persistedSettingsChanged(new object(), new EventArgs());

            }
            else
            {
                MessageBox.Show(string.Format("Channel {0} can not be removed because there are linked configured devices!", ch.Name));
            }
        }

        /// <summary>
        /// The live list, diagnostics and channel-diagnostics grids each map their selected row
        /// index straight into FdtChannels and rebind their detail controls to that channel; an
        /// empty selection leaves the controls as they were.
        /// </summary>
        private void listViewGrid_LiveListChannels_SelectedIndexChanged(object sender, EventArgs e)
        {            
            if (listViewGrid_LiveListChannels.SelectedItems.Count == 0)
            {
                return;
            }

            CommunicationBoard NICommBoard = ((CommunicationBoard)this.m_GUIOwner);
            NIServerManager NIServerMng = (NIServerManager)NICommBoard.CommunicationManager.ServerSide;  

            NIChannel ch = (NIChannel)NIServerMng.FdtChannels[listViewGrid_LiveListChannels.SelectedIndices[0]];
            BindLiveListControlsToChannel(ch);
        }

        private void listViewGrid_DiagnosticsChannels_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewGrid_DiagnosticsChannels.SelectedItems.Count == 0)
            {
                return;
            }

            CommunicationBoard NICommBoard = ((CommunicationBoard)this.m_GUIOwner);
            NIServerManager NIServerMng = (NIServerManager)NICommBoard.CommunicationManager.ServerSide;  

            NIChannel ch = (NIChannel)NIServerMng.FdtChannels[listViewGrid_DiagnosticsChannels.SelectedIndices[0]];
            BindDiagnosticsControlsToChannel(ch);
        }

        private void listViewGrid_ChannelDiagnosticChannels_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewGrid_ChannelDiagnosticChannels.SelectedItems.Count == 0)
            {
                return;
            }

            CommunicationBoard NICommBoard = ((CommunicationBoard)this.m_GUIOwner);
            NIServerManager NIServerMng = (NIServerManager)NICommBoard.CommunicationManager.ServerSide;  

            NIChannel ch = (NIChannel)NIServerMng.FdtChannels[listViewGrid_ChannelDiagnosticChannels.SelectedIndices[0]];
            BindChannelDiagnosticToChannel(ch);
        }

        /// <summary>
        /// With a device selected, the properties button is enabled. SetGUIActions receives, for
        /// the address, tag and firmware buttons, whether that action applies: never on an NI
        /// interface, and firmware update also needs a supported device. With no selection all four
        /// buttons are disabled.
        /// </summary>
        private void listViewGrid_ActualDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listViewGrid_ActualDevices.SelectedIndices.Count > 0)
            {
                ListViewItem lvi = this.listViewGrid_ActualDevices.SelectedItems[0];
                PhysicalDevice pd = (PhysicalDevice)lvi.Tag;
                btnPDProperties.Enabled = true;
                
                SetGUIActions(c_ChangePDAddress, this.btnSetPDAddress, !pd.IsNIInterface());
                SetGUIActions(c_ChangePDTag, this.btnSetPDTag, !pd.IsNIInterface());
                SetGUIActions(c_UpdateFirmware, this.btnUpdateFirmware, !pd.IsNIInterface() && pd.IsSupported);                
            }
            else
            {
                btnPDProperties.Enabled = false;
                btnSetPDAddress.Enabled = false;
                btnSetPDTag.Enabled = false;
                btnUpdateFirmware.Enabled = false;
            }
        }

        /// <summary>
        /// Hosts a property viewer for the tree's selected data component. The viewer type comes
        /// from a single PropertyViewerAttribute on the component's type, inherited ones included.
        /// If the hosted control is already of that type it is reused and only given the new
        /// component; otherwise the panel is cleared and a new docked viewer is created.
        /// </summary>
        private void cyTreeView_ODTopology_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                panelDataViewerHoster.SuspendLayout();

                Control ctr = null;

                if (panelDataViewerHoster.Controls.Count > 0)
                {
                    ctr = panelDataViewerHoster.Controls[0];
                } 

                object dataComponent = cyTreeView_ODTopology.SelectedDataComponent;

                // With nothing selected the method returns early and leaves the previous viewer in
                // place; the finally block still resumes layout.
                if (dataComponent == null) 
                {
                    return;
                }
                
                Type dcType = dataComponent.GetType();
                object[] pva = dcType.GetCustomAttributes(typeof(PropertyViewerAttribute), true);
                // No attribute, or more than one, clears the panel.
                if (pva != null && pva.Length == 1)
                {
                    PropertyViewerAttribute attr = (PropertyViewerAttribute)
                        pva[0];
                    Type NIBoardType = attr.ViewerType;

                    if (NIBoardType.IsInstanceOfType(ctr))
                    {
                        IDataComponentPropertyViewer idcpv = (IDataComponentPropertyViewer)ctr;
                        idcpv.DataComponent = dataComponent;
                    }
                    else
                    {
                        panelDataViewerHoster.Controls.Clear();
                        ctr = (Control)Activator.CreateInstance(NIBoardType);

                        ctr.Dock = DockStyle.Fill;
                        IDataComponentPropertyViewer idcpv = (IDataComponentPropertyViewer)ctr;
                        idcpv.DataComponent = dataComponent;
                        panelDataViewerHoster.Controls.Add(ctr);
                    }
                }
                else
                {
                    panelDataViewerHoster.Controls.Clear();
                }
            }
            catch (Exception)
            {
                // Any failure, such as a viewer type that cannot be created or cast, empties the
                // panel rather than leaving a partly set up viewer.
                panelDataViewerHoster.Controls.Clear();
            }
            finally
            {
                panelDataViewerHoster.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Keeps the last four typed characters in m_QueueChars. Once they spell KION, the
        /// diagnostics tabs are added and bound, and later keys are ignored, so this runs once. For
        /// example, after "xKIO" the key N drops the leading x and appends, giving "KION".
        /// </summary>
        private void chbtnStatView_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (m_QueueChars == "KION")
            {
                return;
            }

            if (m_QueueChars.Length == 4)
            {
                m_QueueChars = m_QueueChars.Substring(1, 3);
            }

            m_QueueChars += e.KeyChar;
            if (m_QueueChars == "KION")
            {
                this.tabControl1.TabPages.Add(this.tabPage_CommunicationDiagnostics);
                this.tabControl1.TabPages.Add(this.tabPage_ChannelDiagnostics);

                BindCommunicationsDiagnostic();

                CommunicationBoard NICommBoard = ((CommunicationBoard)this.m_GUIOwner);
                NIServerManager IServerMng = (NIServerManager)NICommBoard.CommunicationManager.ServerSide;

                // The channel-diagnostics grid is keyed by channel Name and shows the board
                // interface name and controller State for each channel in FdtChannels.
                this.listViewGrid_ChannelDiagnosticChannels.KeyProperty =
                    TypeDescriptor.CreateProperty(typeof(NIChannel), "Name", typeof(string));

                this.listViewGrid_ChannelDiagnosticChannels.DataProperties =
                    new PropertyDescriptorCollection(new PropertyDescriptor[3]{
                        this.listViewGrid_ChannelDiagnosticChannels.KeyProperty,
                        TypeDescriptor.CreateProperty(typeof(NIChannel), "BoardInterfaceName", typeof(string)),
                        TypeDescriptor.CreateProperty(typeof(IController), "State", typeof(CommunicationStatesEnum))
                    });

                this.listViewGrid_ChannelDiagnosticChannels.DataSource = IServerMng.FdtChannels;
                this.listViewGrid_ChannelDiagnosticChannels.RefreshData();
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Assembly asm = Assembly.GetAssembly(this.GetType());
            string chm = asm.CodeBase.ToString();
            chm = chm.Replace(Path.GetFileName(chm), "ComDtmHelp.chm");
            chm = chm.Remove(0, 8);
            Help.ShowHelp(this, chm);
        }
    }
}
