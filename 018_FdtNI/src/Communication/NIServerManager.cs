/*
 * Keeps the list of NI channels for a communication board and, before communication is prepared,
 * makes sure each channel is bound to a board interface. AddChannel and RemoveChannel change
 * FdtChannels and then push the type manager's current parameters to the container through
 * IDtmEvents, so the container sees the new channel set. DoUserPrepare walks a snapshot of the
 * channels. For each one that lacks an interface, it shows a dialog that defers, moves, deletes or
 * re-ports the channel, and keeps showing it until that condition clears. It then saves the type
 * manager's settings and hands off to the base preparation.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using CommonServices;
using CommonServices.InteropServices;
using CommonServices.Communication;
using CommonServices.Enterprise.Data;

using Jigfdt.Fdt100;

using Fdt.Communication;
using Fdt.DeviceTypes;
using Fdt.NI.Communication;
using Fdt.NI.Windows.Forms;
using Fdt.Xml.DTMFunctionsSchema;
using Fdt.Xml.DTMInformationSchema;
using Fdt.Xml.FDTDataTypesSchema;
using Fdt.Xml.FDTUserInformationSchema;
using Fdt.NI;
using Fdt.NI.Windows.Forms;

namespace Fdt.NI.Communication
{
	/// <summary>
	/// Summary description for NIServerManager.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid(COM_Guid_Rel_1_1)]
    public class NIServerManager : FdtServerManager
	{
		public const string COM_Guid_Rel_1_1 = "FE315B07-C68C-4A8E-8472-945EF2888ABA";

		public const string ProgID = "Solreria.NIServerManager";

		public NIServerManager() : this ("NIServerManager", null, false) {}

		public NIServerManager(string commUnitId, FdtTypeManager typeManager, bool multiChannels) : base(commUnitId, typeManager, multiChannels) {}

		/// <summary>
		/// Returns the index that IList.Add gave the channel. The notification is sent after the
		/// list changes, so the parameters read from the type manager already include the new
		/// channel. A container without IDtmEvents gets no notice, only a trace line.
		/// </summary>
		public int AddChannel(NIChannel channel)
		{
			int retVal = ((IList)FdtChannels).Add(channel);
			if(TypeManager.FdtContainer is IDtmEvents)
			{
				string parameters = string.Empty;
				
				// TypeManager must also implement IDtmParameter for this cast to succeed.
				// CommunicationBoard passes itself as the type manager when it builds this object.
				parameters = ((IDtmParameter)TypeManager).GetParameters(string.Empty);
				
				((IDtmEvents)TypeManager.FdtContainer).OnParameterChanged(TypeManager.SystemTag, parameters);
			}
			else
			{
				Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, "Container does not support IDtmEvents and can not send notification that parameters changed!");
			}

			return retVal;
		}
		/// <summary>
		/// Mirrors AddChannel: the channel leaves FdtChannels first, and only then is the container
		/// told that the parameters changed.
		/// </summary>
		public void RemoveChannel(NIChannel channel)
		{
			((IList)FdtChannels).Remove(channel);
			if(TypeManager.FdtContainer is IDtmEvents)
			{
				string parameters = string.Empty;
				
				parameters = ((IDtmParameter)TypeManager).GetParameters(string.Empty);

				((IDtmEvents)TypeManager.FdtContainer).OnParameterChanged(TypeManager.SystemTag, parameters);
			}
			else
			{
				Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceInfo, "Container does not support IDtmEvents and can not send notification that parameters changed!");
			}
		}
		/// <summary>
		/// Runs before the base preparation. By the time base.DoUserPrepare runs, each channel in
		/// the snapshot has a board interface, is in the Uncertain state, or has been taken out of
		/// FdtChannels.
		/// </summary>
		protected override void DoUserPrepare(object commCtx)
		{
			// The list is copied because the move and delete branches remove channels from
			// FdtChannels while this loop walks it.
			ArrayList channels = new ArrayList(FdtChannels);
			foreach (NIChannel channel in channels)
			{
				// The dialog is shown again until the channel gets an interface or its state turns
				// Uncertain. Each continue below returns to this test.
				while(channel.BoardInterface == null && ((CommonServices.Communication.IController)channel).State != CommunicationStatesEnum.Uncertain)
				{
					frmChannelExceptionOptions frmOptions = new frmChannelExceptionOptions();
					frmOptions.lbChannelTag.Text = channel.Name;
					frmOptions.lbPort.Text = channel.PersistentBag.BoardInterfaceDeviceID;
					frmOptions.lbChannelInfo.Text = string.Format(frmOptions.lbChannelInfo.Text, channel.LinkedObjects.Count);

					// Every other channel is offered as a move target; the channel being handled
					// is left out of the list.
					ArrayList channelListTemp = new ArrayList(FdtChannels);
					foreach (NIChannel aCh in channelListTemp)
					{
						if (aCh != channel)
						{
							frmOptions.cbTargetChannels.Items.Add(aCh);
						}
					}
					if (frmOptions.ShowDialog() == DialogResult.OK)
					{
						// Defer leaves the channel and its sub-topology in place.
						if (frmOptions.rbtnPreserve.Checked)
						{
							((CommonServices.Communication.IController)channel).Defer();
						}
						else if (frmOptions.rbtnMove.Checked)
						{//Move the sub-topology to the selected channel
							if (channels.Count == 1)
							{
								MessageBox.Show("Channel's sub-topology can't be moved as there is no other channel. You can re-configure the channels through the 'Configuration' screen.");
								continue;
							}
							NIChannel targetChannel = (NIChannel)frmOptions.cbTargetChannels.SelectedItem;
							if (targetChannel == null)
							{
								frmOptions.Dispose();
								continue;
							}
							IFdtTopology topology = TypeManager.FdtContainer as IFdtTopology;
							if (topology == null)
							{
								MessageBox.Show("Container does not support IFdtTopology interface!");
								frmOptions.Dispose();
								continue;
							}
							bool hr = false;
							// Copied because MoveChild may change LinkedObjects. hr holds the
							// result of the last move, and the first failure stops the loop, so
							// the channel is kept.
							ArrayList linkedObjectsTemp = new ArrayList(((FdtChannel)channel).LinkedObjects);
							foreach (ConfiguredDTM hostedDevice in linkedObjectsTemp)
							{
								hr = topology.MoveChild(hostedDevice.SystemTag, ((IFdtChannel)targetChannel).GetChannelPath());
								if (!hr) break;
							}
							if (hr)
							{
								((IList)FdtChannels).Remove(channel);
								((CommonServices.Communication.IController)channel).Defer();
							}
							else
								MessageBox.Show("Can not delete some configured devices!");
						}
						else if (frmOptions.rbtnDelete.Checked)
						{
							IFdtTopology topology = TypeManager.FdtContainer as IFdtTopology;
							if (topology == null)
							{
								MessageBox.Show("Container does not support IFdtTopology interface!");
								frmOptions.Dispose();
								continue;
							}
							bool hr = true;
							// Children are deleted only when the channel has devices and is not
							// the only channel; otherwise hr stays true and only the removal test
							// below applies. Example: a sole channel with three devices skips the
							// deletes and then hits the last-channel message.
							if (channel.LinkedObjects.Count > 0 && ((IList)FdtChannels).Count > 1)
							{
								hr = false;
								foreach (ConfiguredDTM hostedDevice in channel.LinkedObjects)
								{
									hr = topology.DeleteChild(hostedDevice.SystemTag, ((IFdtChannel)channel).GetChannelPath());
									if (!hr) break;
								}
							}
							if (hr)
							{
								if (((IList)FdtChannels).Count == 1)
								{
									MessageBox.Show("Channel cann't be removed as it is the last one. You can re-configure the channels through the 'Configuration' screen.");
								}
								else
								{
									((IList)FdtChannels).Remove(channel);
									((CommonServices.Communication.IController)channel).Defer();
								}
							}
							else
								MessageBox.Show("Can not delete some configured devices!");
						}
						else if (frmOptions.rbtnChangePort.Checked)
						{
                            frmChannelProperties dlg = new frmChannelProperties();
                            dlg.Channel = channel;
                            dlg.dtm = (CommunicationBoard)TypeManager;

                            // Edits made in frmChannelProperties are committed only on OK. Cancel,
                            // or any exception thrown from the dialog, rolls them back through
                            // CancelEdit.
                            channel.BeginEdit(true);
							try
							{
								if (dlg.ShowDialog() == DialogResult.OK)
								{
                                    channel.EndEdit();
								}
								else
								{
                                    channel.CancelEdit();
								}
							}
							catch(Exception)
							{
                                channel.CancelEdit();
							}
                        }
					}
					frmOptions.Dispose();
				}
			}
			// Saved once, after every channel in the snapshot has been handled and before the base
			// preparation runs.
			TypeManager.Settings.Save();

			base.DoUserPrepare (commCtx);
		}

		protected override void DoUserRelease(object commCtx)
		{
			base.DoUserRelease (commCtx);
		}
	}
}
