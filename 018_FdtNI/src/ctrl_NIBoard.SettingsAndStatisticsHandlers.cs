/*
 * Event handlers for the board's configuration control. The Save path copies every edit from the
 * controls into two stores: the type-wide NIBoardDTMSettings and the per-instance
 * NIBoardDTMPersistentBag, with each image and link routed by its DeviceInstance flag. It then
 * saves the type settings and asks the FDT container to save the instance. The editing handlers
 * never write to those stores; they only report a change through instanceSettingsChanged or
 * persistedSettingsChanged, and Cancel calls LoadData. The link handlers share m_fileIcons, a
 * cache from file extension to an index in imageList1. The statistics handlers treat the first
 * selected row of listViewGrid_DiagnosticsChannels as an index into the server side's FdtChannels,
 * and the selected scheduled-statistic row as an index into that channel's RequestStatistics, so
 * the grids' row order must match those lists.
 */
using CommonServices;
using Fdt;
using Fdt.NI;
using Fdt.NI.Communication;
using Fdt.NI.Windows.Forms;
using Fdt.Windows.Forms;
using Fdt.Xml;
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Fdt.NI
{
  public partial class ctrl_NIBoard : FdtTypeManagerGUI
  {
    /// <summary>
    /// Rebuilds every stored setting from the current control values rather than applying deltas.
    /// The image, link and domain lists are cleared and refilled, so an item removed in the UI
    /// drops out of storage on the next Save.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      CommunicationBoard fdtTypeManager = (CommunicationBoard) this.m_GUIOwner;
      Communication.NIServerManager serverSide = (Communication.NIServerManager) fdtTypeManager.CommunicationManager.ServerSide;
      Fdt.NI.Communication.NIBoardController communicationManager = (Fdt.NI.Communication.NIBoardController) fdtTypeManager.CommunicationManager.ClientSide;
      NIBoardDTMPersistentBag persistentBag = (NIBoardDTMPersistentBag) this.m_GUIOwner.PersistentBag;
      ((NIBoardDTMSettings) this.m_GUIOwner.Settings).NIBoardComments = this.rtxDeviceTypeComments.Text;
      ((NIBoardDTMPersistentBag) this.m_GUIOwner.PersistentBag).DTMInstanceComments = this.rtxDeviceInstanceComments.Text;
      ((NIBoardDTMSettings) this.m_GUIOwner.Settings).images.Clear();
      ((NIBoardDTMPersistentBag) this.m_GUIOwner.PersistentBag).images.Clear();
      // Items flagged DeviceInstance go to the instance bag and the rest go to the type settings.
      // This is the same split the add, edit and remove handlers use when choosing which change
      // notifier to call.
      foreach (ImageListViewItem listView_Image in this.listView_Images.Items)
      {
        if (listView_Image.DeviceInstance)
          ((NIBoardDTMPersistentBag) this.m_GUIOwner.PersistentBag).images.Add((object) new ImageSettings(listView_Image.FileName, listView_Image.Alias, listView_Image.Description, listView_Image.DeviceInstance));
        else
          ((NIBoardDTMSettings) this.m_GUIOwner.Settings).images.Add((object) new ImageSettings(listView_Image.FileName, listView_Image.Alias, listView_Image.Description, listView_Image.DeviceInstance));
      }
      ((NIBoardDTMPersistentBag) this.m_GUIOwner.PersistentBag).links.Clear();
      ((NIBoardDTMSettings) this.m_GUIOwner.Settings).links.Clear();
      // Links are rebuilt like images; note that LinkSettings takes Alias before FileName, the
      // reverse of ImageSettings.
      foreach (LinkListViewItem listViewLink in this.listView_Links.Items)
      {
        if (listViewLink.DeviceInstance)
          ((NIBoardDTMPersistentBag) this.m_GUIOwner.PersistentBag).links.Add((object) new LinkSettings(listViewLink.Alias, listViewLink.FileName, listViewLink.DeviceInstance));
        else
          ((NIBoardDTMSettings) this.m_GUIOwner.Settings).links.Add((object) new LinkSettings(listViewLink.Alias, listViewLink.FileName, listViewLink.DeviceInstance));
      }
      ((NIBoardDTMPersistentBag) this.m_GUIOwner.PersistentBag).fMultiChannels = this.rbtnIsMultiChannels.Checked;
      ((NIBoardDTMPersistentBag) this.m_GUIOwner.PersistentBag).PDSanningTimeOut_sec = (int) this.nudPDTopologyTimeOut.Value;
      // NumericUpDown.Value is a decimal, so these int casts drop any fractional part; for
      // example, 2.7 becomes 2.
      this.m_GUIOwner.PersistentBag.CalculatingTimeOut = (int) this.nudRequestTimeOut.Value;
      this.m_GUIOwner.PersistentBag.ResponseTimeOut = (int) this.nudRequestResponseTimeOut.Value;
      ((NIBoardDTMPersistentBag) this.m_GUIOwner.PersistentBag).NiBoardLinkID = (int) this.nudBoardLinkID.Value;
      ((NIBoardDTMPersistentBag) this.m_GUIOwner.PersistentBag).DomainsCollection.Clear();
      // DomainsCollection has already been cleared, so if the grid or its DataSource is null the
      // instance is saved with no domains. Devices whose Domains is null or empty add nothing.
      if (this.listViewGrid_ActualDevices != null && this.listViewGrid_ActualDevices.DataSource != null)
      {
        // Every element of the data source is cast to PhysicalDevice; an element of another type
        // throws here, outside the try blocks below.
        foreach (BoardUtils.PhysicalDevice dataSource in (IEnumerable) this.listViewGrid_ActualDevices.DataSource)
        {
          if (dataSource.Domains != null && dataSource.Domains.Count > 0)
          {
            foreach (BoardUtils.DownloadDomainInfo domain in dataSource.Domains)
              ((NIBoardDTMPersistentBag) this.m_GUIOwner.PersistentBag).DomainsCollection.Add(domain);
          }
        }
      }
      this.m_GUIOwner.PersistentBag.TraceLevel = (TraceLevel) this.cbTraceLevel.SelectedItem;
      if (this.chbTraceFile.Checked)
      {
        // The file listener is recreated only when none exists or the folder or file name differs
        // from the bag. This comparison must run before the bag is overwritten further down, or
        // the values would always match. If the path is unchanged, a new level, maximum length or
        // file count leaves the running listener as it is.
        if (this.m_GUIOwner.TraceListener == null || this.txTraceFileName.Text != persistentBag.TraceFileName || this.txTraceFolder.Text != persistentBag.TraceFilePath)
        {
          string fileName = Path.Combine(this.txTraceFolder.Text, this.txTraceFileName.Text);
          // The listener is created with the nudMaxFileLenght and nudMaxFileCount values, the same
          // values that are stored in the bag below.
          this.m_GUIOwner.CreateTraceFileListener(fileName, (TraceLevel) this.cbTraceLevel.SelectedItem, (long) this.nudMaxFileLenght.Value, (int) this.nudMaxFileCount.Value);
        }
      }
      else
        this.m_GUIOwner.StopTraceFileListener();
      // Unlike the file listener, the event log listener is created on every Save while the box is
      // checked, with no check for an existing one.
      if (this.chbTraceEventLog.Checked)
        this.m_GUIOwner.CreateTraceEventLogListener((TraceLevel) this.cbTraceLevel.SelectedItem);
      else
        this.m_GUIOwner.StopTraceEventLogListener();
      this.m_GUIOwner.Settings.InitialTraceToEventLog = this.chbInitialTraceEventLog.Checked;
      persistentBag.TraceToEventLog = this.chbTraceEventLog.Checked;
      persistentBag.TraceToFile = this.chbTraceFile.Checked;
      persistentBag.TraceFileName = this.txTraceFileName.Text;
      persistentBag.TraceFilePath = this.txTraceFolder.Text;
      persistentBag.MaxFileLenght = (long) this.nudMaxFileLenght.Value;
      persistentBag.MaxFileCount = (int) this.nudMaxFileCount.Value;
      persistentBag.TraceLevel = (TraceLevel) this.cbTraceLevel.SelectedItem;
      // The bag is marked dirty on every Save, whether or not any value actually changed.
      this.m_GUIOwner.PersistentBag.IsDirty = true;
      // The two saves are independent: if the type settings fail, the container request still
      // runs. Each failure shows its own message box and does not stop the method.
      try
      {
        ((AppSettingsBase) this.m_GUIOwner.Settings).Save();
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message + "\n\n Type settings are not saved!", "Type settings error");
      }
      try
      {
        this.m_GUIOwner.FdtContainer.SaveRequest(this.m_GUIOwner.SystemTag);
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show("Save request to the container returns with exception:\n" + ex.Message + "\n\n Instance settings may not be saved!", "Instance setting error");
      }
      // Both buttons are disabled even after a failed save; the message boxes are the only sign
      // that it failed.
      this.btnSave.Enabled = false;
      this.btnCancel.Enabled = false;
    }

    /// <summary>
    /// Cancel writes nothing back. It re-runs LoadData and leaves the buttons in the same state a
    /// Save leaves them.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.LoadData();
      this.btnSave.Enabled = false;
      this.btnCancel.Enabled = false;
    }

    /// <summary>
    /// Closing hands the UI back to the owner, identified by m_InvokeId; no settings are saved
    /// here.
    /// </summary>
    private void btnClose_Click(object sender, EventArgs e)
    {
      this.m_GUIOwner.ReleaseUIRequest(this.m_InvokeId);
    }

    /// <summary>
    /// With the level at Off, every trace option is disabled. Otherwise the three check boxes are
    /// enabled, but the file path and size controls are enabled only while file tracing is checked.
    /// The labels are left to chbTraceFile_CheckedChanged.
    /// </summary>
    private void cbTraceLevel_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (TraceLevel.Off.Equals(this.cbTraceLevel.SelectedItem))
      {
        this.chbInitialTraceEventLog.Enabled = false;
        this.chbTraceEventLog.Enabled = false;
        this.chbTraceFile.Enabled = false;
        this.txTraceFolder.Enabled = false;
        this.txTraceFileName.Enabled = false;
        this.btnTraceFolderBrowse.Enabled = false;
        this.nudMaxFileCount.Enabled = false;
        this.nudMaxFileLenght.Enabled = false;
      }
      else
      {
        this.chbInitialTraceEventLog.Enabled = true;
        this.chbTraceEventLog.Enabled = true;
        this.chbTraceFile.Enabled = true;
        if (this.chbTraceFile.Checked)
        {
          this.txTraceFolder.Enabled = true;
          this.txTraceFileName.Enabled = true;
          this.btnTraceFolderBrowse.Enabled = true;
          this.nudMaxFileCount.Enabled = true;
          this.nudMaxFileLenght.Enabled = true;
        }
      }
      // The change is reported as an instance change because Save stores the trace options in the
      // instance bag.
      this.instanceSettingsChanged(sender, e);
    }

    /// <summary>
    /// Enables or disables the file-trace labels and inputs together, so they always match the
    /// check box.
    /// </summary>
    private void chbTraceFile_CheckedChanged(object sender, EventArgs e)
    {
      if (this.chbTraceFile.Checked)
      {
        this.lbTraceFileName.Enabled = true;
        this.lbTraceFolder.Enabled = true;
        this.lbMaxFileLenght.Enabled = true;
        this.lbMaxFileBackups.Enabled = true;
        this.txTraceFolder.Enabled = true;
        this.txTraceFileName.Enabled = true;
        this.btnTraceFolderBrowse.Enabled = true;
        this.nudMaxFileCount.Enabled = true;
        this.nudMaxFileLenght.Enabled = true;
      }
      else
      {
        this.lbTraceFileName.Enabled = false;
        this.lbTraceFolder.Enabled = false;
        this.lbMaxFileLenght.Enabled = false;
        this.lbMaxFileBackups.Enabled = false;
        this.txTraceFolder.Enabled = false;
        this.txTraceFileName.Enabled = false;
        this.btnTraceFolderBrowse.Enabled = false;
        this.nudMaxFileCount.Enabled = false;
        this.nudMaxFileLenght.Enabled = false;
      }
      this.instanceSettingsChanged(sender, e);
    }

    /// <summary>
    /// Seeds the dialog with the current folder and name combined. On OK the chosen path is split
    /// back into the two text boxes; on any other result both stay unchanged.
    /// </summary>
    private void btnTraceFolderBrowse_Click(object sender, EventArgs e)
    {
      this.saveFileDialog1.FileName = Path.Combine(this.txTraceFolder.Text, this.txTraceFileName.Text);
      if (this.saveFileDialog1.ShowDialog((IWin32Window) this) != DialogResult.OK)
        return;
      this.txTraceFileName.Text = Path.GetFileName(this.saveFileDialog1.FileName);
      this.txTraceFolder.Text = Path.GetDirectoryName(this.saveFileDialog1.FileName);
    }

    /// <summary>
    /// The new item is edited directly by frmImageEdit.
    /// </summary>
    private void btnAddImage_Click(object sender, EventArgs e)
    {
      frmImageEdit frmImageEdit = new frmImageEdit();
      ImageListViewItem listViewItem = new ImageListViewItem();
      frmImageEdit.ImageItem = listViewItem;
      // The item is kept only on OK with a non-empty Alias and a loaded Image; otherwise it is
      // dropped without a message.
      if (frmImageEdit.ShowDialog((IWin32Window) this) == DialogResult.OK && listViewItem.Alias != null && (listViewItem.Alias.Length > 0 && listViewItem.Image != null))
      {
        this.listView_Images.Items.Add(listViewItem);
        if (listViewItem.DeviceInstance)
          this.instanceSettingsChanged(sender, e);
        else
          this.persistedSettingsChanged(sender, e);
      }
    }

    /// <summary>
    /// Each removed item reports its change by its own DeviceInstance flag, so a mixed selection
    /// can notify both the instance and the persisted side.
    /// </summary>
    private void btnRemoveImage_Click(object sender, EventArgs e)
    {
      foreach (ImageListViewItem selectedItem in this.listView_Images.SelectedItems)
      {
        if (selectedItem.DeviceInstance)
          this.instanceSettingsChanged(sender, e);
        else
          this.persistedSettingsChanged(sender, e);
        this.listView_Images.Items.Remove((ListViewItem) selectedItem);
      }
    }

    /// <summary>
    /// Edits the first selected item in place; nothing is copied, so the dialog's changes land
    /// directly in the list item.
    /// </summary>
    private void btnEditImageProps_Click(object sender, EventArgs e)
    {
      if (this.listView_Images.SelectedItems.Count == 0)
        return;
      frmImageEdit frmImageEdit = new frmImageEdit();
      ImageListViewItem selectedItem = (ImageListViewItem) this.listView_Images.SelectedItems[0];
      frmImageEdit.ImageItem = selectedItem;
      if (frmImageEdit.ShowDialog((IWin32Window) this) != DialogResult.OK)
        return;
      // The selection has not changed, so SelectedIndexChanged will not fire; the preview and
      // description are refreshed here instead.
      this.pictureBox1.Image = selectedItem.Image;
      this.rtxImageDescription.Text = selectedItem.Description;
      if (selectedItem.DeviceInstance)
        this.instanceSettingsChanged(sender, e);
      else
        this.persistedSettingsChanged(sender, e);
      this.listView_Images.Refresh();
    }

    /// <summary>
    /// Enabling goes through SetGUIActions with the c_EditImages key, while disabling is set
    /// directly.
    /// </summary>
    private void listView_Images_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.listView_Images.SelectedItems.Count > 0)
      {
        this.SetGUIActions(c_EditImages, (Control) this.btnEditImageProps, true);
        this.SetGUIActions(c_EditImages, (Control) this.btnRemoveImage, true);
        this.pictureBox1.Image = ((ImageListViewItem) this.listView_Images.SelectedItems[0]).Image;
        this.rtxImageDescription.Text = ((ImageListViewItem) this.listView_Images.SelectedItems[0]).Description;
        // This reads the picture box's image, which comes from the selected item;
        // btnAddImage_Click only adds items that have an Image.
        this.lbImgSize.Text = this.pictureBox1.Image.Size.ToString();
      }
      else
      {
        this.btnEditImageProps.Enabled = false;
        this.btnRemoveImage.Enabled = false;
        this.pictureBox1.Image = (Image) null;
        this.rtxImageDescription.Text = string.Empty;
        this.lbImgSize.Text = "";
      }
    }

    /// <summary>
    /// Opens the selected image's file with the shell "Edit" verb.
    /// </summary>
    private void pictureBox1_DoubleClick(object sender, EventArgs e)
    {
      try
      {
        // With nothing selected, indexing SelectedItems[0] throws, and the catch shows that
        // message as a warning.
        ImageListViewItem selectedItem = (ImageListViewItem) this.listView_Images.SelectedItems[0];
        if (selectedItem == null)
          return;
        new Process()
        {
          StartInfo = {
            FileName = selectedItem.FileName,
            Verb = "Edit"
          }
        }.Start();
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show((IWin32Window) this, ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    private void btnImgNormal_Click(object sender, EventArgs e)
    {
      this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
    }

    private void btnImgStretch_Click(object sender, EventArgs e)
    {
      this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
    }

    /// <summary>
    /// New links are built through frmNewLink and kept only on OK with a non-empty Alias; FileName
    /// may be empty.
    /// </summary>
    private void btnAddLink_Click(object sender, EventArgs e)
    {
      frmNewLink frmNewLink = new frmNewLink();
      LinkListViewItem listViewItem = new LinkListViewItem();
      frmNewLink.LinkItem = listViewItem;
      if (frmNewLink.ShowDialog((IWin32Window) this) == DialogResult.OK && listViewItem.Alias != null && listViewItem.Alias.Length > 0)
      {
        // A link without a file gets the fixed image index 6.
        if (listViewItem.FileName == null || listViewItem.FileName.Length == 0)
        {
          listViewItem.ImageIndex = 6;
        }
        else
        {
          // Each extension's icon is loaded once and cached. For example, if imageList1 holds 10
          // images, the first ".pdf" link adds its icon at index 10 and stores ".pdf" → 10, and
          // later ".pdf" links reuse index 10. The initial 7 is always overwritten.
          int index = 7;
          string extension = Path.GetExtension(listViewItem.FileName);
          if (this.m_fileIcons.Contains((object) extension))
          {
            index = (int) this.m_fileIcons[(object) extension];
          }
          else
          {
            index = this.imageList1.Images.Count;
            this.imageList1.Images.Add(CommonServices.IO.File.GetSmalIcon(listViewItem.FileName));
            this.m_fileIcons.Add((object) extension, (object) index);
          }
          listViewItem.ImageIndex = index;
        }
        this.listView_Links.Items.Add((ListViewItem) listViewItem);
        if (listViewItem.DeviceInstance)
          this.instanceSettingsChanged(sender, e);
        else
          this.persistedSettingsChanged(sender, e);
      }
    }

    private void btnRemoveLink_Click(object sender, EventArgs e)
    {
      foreach (LinkListViewItem selectedItem in this.listView_Links.SelectedItems)
      {
        if (selectedItem.DeviceInstance)
          this.instanceSettingsChanged(sender, e);
        else
          this.persistedSettingsChanged(sender, e);
        this.listView_Links.Items.Remove((ListViewItem) selectedItem);
      }
    }

    private void listView_Links_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.listView_Links.SelectedItems.Count > 0)
      {
        this.SetGUIActions(c_EditLink, (Control) this.btnOpenLink, true);
        this.SetGUIActions(c_EditLink, (Control) this.btnRemoveLink, true);
      }
      else
      {
        this.btnOpenLink.Enabled = false;
        this.btnRemoveLink.Enabled = false;
      }
    }

    /// <summary>
    /// Opens every selected link. The first exception stops the loop, so the remaining links are
    /// not opened, and it is shown as a warning.
    /// </summary>
    private void listView_Links_ItemActivate(object sender, EventArgs e)
    {
      try
      {
        foreach (LinkListViewItem selectedItem in this.listView_Links.SelectedItems)
        {
          // The single process1 component is reused; only its FileName is reassigned for each item
          // before Start.
          Process process = this.process1;
          // A link with a file starts that file; one without a file passes its Alias to
          // IExplore.exe.
          if (selectedItem.FileName != null && selectedItem.FileName.Length > 0)
          {
            process.StartInfo.FileName = selectedItem.FileName;
            process.Start();
          }
          else
            Process.Start("IExplore.exe", selectedItem.Alias);
        }
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show((IWin32Window) this, ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Despite its name, this edits the first selected link in place with frmNewLink. It then
    /// recomputes the link's icon with the same extension cache as btnAddLink_Click, since the file
    /// may have changed.
    /// </summary>
    private void btnOpenLink_Click(object sender, EventArgs e)
    {
      if (this.listView_Links.SelectedItems.Count == 0)
        return;
      frmNewLink frmNewLink = new frmNewLink();
      LinkListViewItem selectedItem = (LinkListViewItem) this.listView_Links.SelectedItems[0];
      frmNewLink.LinkItem = selectedItem;
      if (frmNewLink.ShowDialog((IWin32Window) this) != DialogResult.OK)
        return;
      if (selectedItem.FileName == null || selectedItem.FileName.Length == 0)
      {
        selectedItem.ImageIndex = 6;
      }
      else
      {
        int index = 7;
        string extension = Path.GetExtension(selectedItem.FileName);
        if (this.m_fileIcons.Contains((object) extension))
        {
          index = (int) this.m_fileIcons[(object) extension];
        }
        else
        {
          index = this.imageList1.Images.Count;
          this.imageList1.Images.Add(CommonServices.IO.File.GetSmalIcon(selectedItem.FileName));
          this.m_fileIcons.Add((object) extension, (object) index);
        }
        selectedItem.ImageIndex = index;
      }
      if (selectedItem.DeviceInstance)
        this.instanceSettingsChanged(sender, e);
      else
        this.persistedSettingsChanged(sender, e);
      this.listView_Links.Refresh();
    }

    /// <summary>
    /// Schedules a new statistic on the channel selected in the diagnostics grid; nothing happens
    /// if no channel is selected.
    /// </summary>
    private void btnScheduleStatistic_Click(object sender, EventArgs e)
    {
      CommunicationBoard fdtTypeManager = (CommunicationBoard) this.m_GUIOwner;
      Communication.NIServerManager serverSide = (Communication.NIServerManager) fdtTypeManager.CommunicationManager.ServerSide;
      if (this.listViewGrid_DiagnosticsChannels.SelectedItems.Count == 0)
        return;
      // The grid row index is used directly as an index into FdtChannels.
      Communication.NIChannel fdtChannel = (Communication.NIChannel) serverSide.FdtChannels[this.listViewGrid_DiagnosticsChannels.SelectedIndices[0]];
      frmScheduleStatisticSettings statisticSettings = new frmScheduleStatisticSettings();
      statisticSettings.listViewGrid_ActualDevices.SmallImageList = this.imageList1;
      statisticSettings.m_GUIOwner = (CommunicationBoard) this.m_GUIOwner;
      statisticSettings.m_Channel = fdtChannel;
      // Only on OK is the dialog's statistic run through BeginEdit and EndEdit and appended to the
      // channel's RequestStatistics.
      if (statisticSettings.ShowDialog((IWin32Window) this) == DialogResult.OK)
      {
        Fdt.Communication.RequestStatistic requestStatistic = statisticSettings.requestStatistic;
        requestStatistic.BeginEdit();
        requestStatistic.EndEdit();
        ((IList) fdtChannel.RequestStatistics).Add((object) requestStatistic);
      }
      // The dialog is disposed on every normal path, but not if an exception escapes before this
      // line.
      statisticSettings.Dispose();
    }

    /// <summary>
    /// The edit and delete buttons start disabled and come back only after a statistic has been
    /// wired for both a selected statistic and a selected channel.
    /// </summary>
    private void listViewGrid_ScheduledStats_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.btnEditStatistic.Enabled = false;
      this.btnDeleteStatistic.Enabled = false;
      if (this.listViewGrid_ScheduledStats.SelectedIndices.Count <= 0)
        return;
      CommunicationBoard fdtTypeManager = (CommunicationBoard) this.m_GUIOwner;
      Communication.NIServerManager serverSide = (Communication.NIServerManager) fdtTypeManager.CommunicationManager.ServerSide;
      // The previous statistic is unwired first, even if the method then returns because no
      // channel is selected, in which case no statistic stays wired.
      this.UnWireStatisticObject();
      if (this.listViewGrid_DiagnosticsChannels.SelectedItems.Count == 0)
        return;
      Communication.NIChannel fdtChannel = (Communication.NIChannel) serverSide.FdtChannels[this.listViewGrid_DiagnosticsChannels.SelectedIndices[0]];
      int selectedIndex = this.listViewGrid_ScheduledStats.SelectedIndices[0];
      this.WireStatisticObject(fdtChannel.RequestStatistics[selectedIndex]);
      this.btnEditStatistic.Enabled = true;
      this.btnDeleteStatistic.Enabled = true;
    }

    /// <summary>
    /// Opens the settings dialog on the existing statistic object. The dialog result is ignored and
    /// nothing is added or replaced, so any change the dialog makes is to that object itself.
    /// </summary>
    private void listViewGrid_ScheduledStats_ItemActivate(object sender, EventArgs e)
    {
      try
      {
        CommunicationBoard fdtTypeManager = (CommunicationBoard) this.m_GUIOwner;
        Communication.NIServerManager serverSide = (Communication.NIServerManager) fdtTypeManager.CommunicationManager.ServerSide;
        if (this.listViewGrid_DiagnosticsChannels.SelectedItems.Count == 0)
          return;
        Communication.NIChannel fdtChannel = (Communication.NIChannel) serverSide.FdtChannels[this.listViewGrid_DiagnosticsChannels.SelectedIndices[0]];
        if (this.listViewGrid_ScheduledStats.SelectedItems.Count == 0)
          return;
        int selectedIndex = this.listViewGrid_ScheduledStats.SelectedIndices[0];
        frmScheduleStatisticSettings statisticSettings = new frmScheduleStatisticSettings();
        statisticSettings.listViewGrid_ActualDevices.SmallImageList = this.imageList1;
        statisticSettings.m_GUIOwner = (CommunicationBoard) this.m_GUIOwner;
        statisticSettings.m_Channel = fdtChannel;
        // The cast requires the stored statistic to be a PDRequestStatistic; any other type throws
        // into the catch below.
        statisticSettings.requestStatistic = (Communication.PDRequestStatistic) fdtChannel.RequestStatistics[selectedIndex];
        int num = (int) statisticSettings.ShowDialog((IWin32Window) this);
        statisticSettings.Dispose();
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show((IWin32Window) this, ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Unwires the displayed statistic before removing it, then removes the entry whose index
    /// matches the selected row.
    /// </summary>
    private void btnDeleteStatistic_Click(object sender, EventArgs e)
    {
      if (this.listViewGrid_ScheduledStats.SelectedIndices.Count == 0)
        return;
      CommunicationBoard fdtTypeManager = (CommunicationBoard) this.m_GUIOwner;
      Communication.NIServerManager serverSide = (Communication.NIServerManager) fdtTypeManager.CommunicationManager.ServerSide;
      this.UnWireStatisticObject();
      if (this.listViewGrid_DiagnosticsChannels.SelectedItems.Count == 0)
        return;
      Communication.NIChannel fdtChannel = (Communication.NIChannel) serverSide.FdtChannels[this.listViewGrid_DiagnosticsChannels.SelectedIndices[0]];
      int selectedIndex = this.listViewGrid_ScheduledStats.SelectedIndices[0];
      ((IList) fdtChannel.RequestStatistics).RemoveAt(selectedIndex);
    }

    /// <summary>
    /// Reuses the activate handler, passing the grid as sender and null event data, which that
    /// handler never reads.
    /// </summary>
    private void btnEditStatistic_Click(object sender, EventArgs e)
    {
      if (this.listViewGrid_ScheduledStats.SelectedIndices.Count == 0)
        return;
      this.listViewGrid_ScheduledStats_ItemActivate((object) this.listViewGrid_ScheduledStats, (EventArgs) null);
    }

    /// <summary>
    /// Checked shows the chart and unchecked shows the text list. The button's caption and icon
    /// name the view it will switch to next.
    /// </summary>
    private void chbtnStatView_CheckedChanged(object sender, EventArgs e)
    {
      if (this.chbtnStatView.Checked)
      {
        this.chbtnStatView.Text = "Text";
        this.chbtnStatView.ImageIndex = 7;
        this.ctrl_FMSStatisticChart1.Visible = true;
        this.listView_Statistic.Visible = false;
      }
      else
      {
        this.chbtnStatView.Text = "Graph";
        this.chbtnStatView.ImageIndex = 14;
        this.ctrl_FMSStatisticChart1.Visible = false;
        this.listView_Statistic.Visible = true;
      }
      // After switching, the selected statistic is redrawn so the newly visible view shows its
      // values; without a selected statistic and channel, only the visibility changes.
      if (this.listViewGrid_ScheduledStats.SelectedIndices.Count <= 0)
        return;
      CommunicationBoard fdtTypeManager = (CommunicationBoard) this.m_GUIOwner;
      Communication.NIServerManager serverSide = (Communication.NIServerManager) fdtTypeManager.CommunicationManager.ServerSide;
      if (this.listViewGrid_DiagnosticsChannels.SelectedItems.Count == 0)
        return;
      Communication.NIChannel fdtChannel = (Communication.NIChannel) serverSide.FdtChannels[this.listViewGrid_DiagnosticsChannels.SelectedIndices[0]];
      int selectedIndex = this.listViewGrid_ScheduledStats.SelectedIndices[0];
      this.DisplayStatValues(fdtChannel.RequestStatistics[selectedIndex]);
    }

    /// <summary>
    /// Returns without refreshing when no channel is selected. Otherwise RefreshData runs after
    /// every path below.
    /// </summary>
    private void listViewGrid_ActualDevicesStatistics_SelectedIndexChanged(object sender, EventArgs e)
    {
      CommunicationBoard fdtTypeManager = (CommunicationBoard) this.m_GUIOwner;
      Communication.NIServerManager serverSide = (Communication.NIServerManager) fdtTypeManager.CommunicationManager.ServerSide;
      if (this.listViewGrid_DiagnosticsChannels.SelectedItems.Count == 0)
        return;
      Communication.NIChannel fdtChannel = (Communication.NIChannel) serverSide.FdtChannels[this.listViewGrid_DiagnosticsChannels.SelectedIndices[0]];
      // An empty device selection clears the online parameters' device.
      if (this.listViewGrid_ActualDevicesStatistics.SelectedItems.Count == 0)
      {
        this.onlineParameters1.PhysicalDevice = (BoardUtils.PhysicalDevice) null;
      }
      else
      {
        // Online parameters are bound only when the user's level grants Enable for
        // c_ParameterStatistic. With less access the previous PhysicalDevice stays in place,
        // although the data is still refreshed.
        Xml.FDTUserInformationSchema.FDTUserInformation.userLevelEnum level = this.m_GUIOwner.UserInfo.FDTUserInformation.userLevel;
        if (Fdt.NI.Security.SecurityUtil.GetAccess(this.m_GUIOwner.PersistentBag.Security, c_ParameterStatistic, level) == Fdt.NI.Security.ActionAvailabilityEnum.Enable)
        {
          int selectedIndex = this.listViewGrid_ActualDevicesStatistics.SelectedIndices[0];
          this.onlineParameters1.PhysicalDevice = fdtChannel.ActualDevices[selectedIndex];
        }
      }
      this.onlineParameters1.RefreshData();
    }

    /// <summary>
    /// Works from the focused item rather than the selection. The item's Tag must hold the
    /// PhysicalDevice.
    /// </summary>
    private void listViewGrid_ActualDevices_ItemActivate(object sender, EventArgs e)
    {
      if (this.listViewGrid_ActualDevices.FocusedItem == null || this.listViewGrid_ActualDevices.FocusedItem.Tag == null)
        return;
      frmPDProperties frmPdProperties = new frmPDProperties();
      frmPdProperties.PD = (BoardUtils.PhysicalDevice) this.listViewGrid_ActualDevices.FocusedItem.Tag;
      frmPdProperties.TypeManager = this.m_GUIOwner;
      // The dialog's address and tag buttons are set through SetGUIActions before the dialog is
      // shown.
      this.SetGUIActions(c_ChangePDAddress, (Control) frmPdProperties.btnChangeAddress, true);
      this.SetGUIActions(c_ChangePDTag, (Control) frmPdProperties.btnChangePDTag, true);
      if (frmPdProperties.PD == null)
        return;
      frmPdProperties.ShowDialog();
    }

    /// <summary>
    /// Same as the focused-item version, but takes the first selected row. A row whose Tag is null
    /// is skipped by the PD check below without showing the dialog.
    /// </summary>
    private void listViewGrid_ActualDevicesStatistics_ItemActivate(object sender, EventArgs e)
    {
      if (this.listViewGrid_ActualDevicesStatistics.SelectedItems.Count <= 0)
        return;
      frmPDProperties frmPdProperties = new frmPDProperties();
      ListViewItem selectedItem = this.listViewGrid_ActualDevicesStatistics.SelectedItems[0];
      frmPdProperties.PD = (BoardUtils.PhysicalDevice) selectedItem.Tag;
      frmPdProperties.TypeManager = this.m_GUIOwner;
      this.SetGUIActions(c_ChangePDAddress, (Control) frmPdProperties.btnChangeAddress, true);
      this.SetGUIActions(c_ChangePDTag, (Control) frmPdProperties.btnChangePDTag, true);
      if (frmPdProperties.PD == null)
        return;
      frmPdProperties.ShowDialog();
    }

    /// <summary>
    /// Context-menu handler on listViewGrid_ActualDevices; btnPDProperties_Click also reaches it
    /// through PerformClick.
    /// </summary>
    private void cmiPDProperties_Click(object sender, EventArgs e)
    {
      if (this.listViewGrid_ActualDevices.SelectedItems.Count <= 0)
        return;
      frmPDProperties frmPdProperties = new frmPDProperties();
      ListViewItem selectedItem = this.listViewGrid_ActualDevices.SelectedItems[0];
      frmPdProperties.PD = (BoardUtils.PhysicalDevice) selectedItem.Tag;
      frmPdProperties.TypeManager = this.m_GUIOwner;
      this.SetGUIActions(c_ChangePDAddress, (Control) frmPdProperties.btnChangeAddress, true);
      this.SetGUIActions(c_ChangePDTag, (Control) frmPdProperties.btnChangePDTag, true);
      if (frmPdProperties.PD == null)
        return;
      frmPdProperties.ShowDialog();
    }

    /// <summary>
    /// Opens the address/tag dialog with the tag radio button checked.
    /// </summary>
    private void cmiPDSetTag_Click(object sender, EventArgs e)
    {
      if (this.listViewGrid_ActualDevices.SelectedItems.Count <= 0)
        return;
      frmPDSetAddressTag frmPdSetAddressTag = new frmPDSetAddressTag();
      ListViewItem selectedItem = this.listViewGrid_ActualDevices.SelectedItems[0];
      frmPdSetAddressTag.PD = (BoardUtils.PhysicalDevice) selectedItem.Tag;
      frmPdSetAddressTag.TypeManager = this.m_GUIOwner;
      frmPdSetAddressTag.rbtnSetPDTag.Checked = true;
      if (frmPdSetAddressTag.PD == null)
        return;
      frmPdSetAddressTag.ShowDialog();
    }

    /// <summary>
    /// Uses the same dialog as the tag command.
    /// </summary>
    private void cmiPDSetAddress_Click(object sender, EventArgs e)
    {
      if (this.listViewGrid_ActualDevices.SelectedItems.Count <= 0)
        return;
      frmPDSetAddressTag frmPdSetAddressTag = new frmPDSetAddressTag();
      ListViewItem selectedItem = this.listViewGrid_ActualDevices.SelectedItems[0];
      frmPdSetAddressTag.PD = (BoardUtils.PhysicalDevice) selectedItem.Tag;
      frmPdSetAddressTag.TypeManager = this.m_GUIOwner;
      // Setting true and then false makes the final assignment a real change to unchecked,
      // whatever the designer's initial state.
      frmPdSetAddressTag.rbtnSetPDTag.Checked = true;
      frmPdSetAddressTag.rbtnSetPDTag.Checked = false;
      if (frmPdSetAddressTag.PD == null)
        return;
      frmPdSetAddressTag.ShowDialog();
    }

    /// <summary>
    /// Properties is enabled for any selection, while the address and tag items depend on
    /// SetGUIActions with their own keys.
    /// </summary>
    private void cmenuPD_Popup(object sender, EventArgs e)
    {
      if (this.listViewGrid_ActualDevices.SelectedItems.Count > 0)
      {
        this.cmiPDProperties.Enabled = true;
        this.SetGUIActions(c_ChangePDAddress, this.cmiPDSetAddress, true);
        this.SetGUIActions(c_ChangePDTag, this.cmiPDSetTag, true);
      }
      else
      {
        this.cmiPDProperties.Enabled = false;
        this.cmiPDSetAddress.Enabled = false;
        this.cmiPDSetTag.Enabled = false;
      }
    }

    /// <summary>
    /// The three buttons click the matching context-menu items, so they go through the same
    /// selection checks as the menu.
    /// </summary>
    private void btnPDProperties_Click(object sender, EventArgs e)
    {
      this.cmiPDProperties.PerformClick();
    }

    private void btnSetPDTag_Click(object sender, EventArgs e)
    {
      this.cmiPDSetTag.PerformClick();
    }

    private void btnSetPDAddress_Click(object sender, EventArgs e)
    {
      this.cmiPDSetAddress.PerformClick();
    }
  }
}
