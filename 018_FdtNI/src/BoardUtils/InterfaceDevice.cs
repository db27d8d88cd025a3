using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml;
using System.Runtime.InteropServices;
using System.Reflection;
using FF.FMS;
using FF.FMS.NIFBUSDefinitions;
using System.Threading;
using Fdt.NI.Communication;
using System.IO;
using System.Diagnostics;
using NIFBUS;

namespace Fdt.NI.BoardUtils
{
	[CommonServices.Enterprise.Design.PropertyViewer(typeof(Design.ctrl_InterfaceProperties))]
	[DefaultProperty("DeviceID")]
	[ComVisible(false)]
	public class InterfaceDevice : DeviceComponent
	{
		private const byte DEV_DOWNLOAD_SOFTWARE_SUPPORTED = 0x01;

		private object m_SyncScan = new object();

		bool m_bPhysicalTopologyReady;
		[Browsable(false)]
		[Bindable(false)]
		[ListBindable(false)]
		public bool PhysicalTopologyReady
		{
			get { return m_bPhysicalTopologyReady; }
		}
		bool m_bPhysicalSubTopologyReady;
		[Bindable(false)]
		[Browsable(false)]
		[ListBindable(false)]
		public bool PhysicalSubTopologyReady
		{
			get { return m_bPhysicalSubTopologyReady; }
		}

		[Bindable(true)]
		[ListBindable(false)]
		[Category("Communication Device")]
		[Browsable(true)]
		public string interfaceName
		{
			get { return ((Entity)m_entity).interfaceName; }
		}
		[Browsable(true)]
		[Category("Communication Device")]
		[Bindable(true)]
		[ListBindable(false)]
		public string DeviceID
		{
			get { return ((Entity)m_entity).deviceID; }
		}

		[Bindable(true)]
		[Browsable(false)]
		[ListBindable(true)]
		public PhysicalDeviceContainer PhysicalDevices
		{
			get { return m_PhyscalDevices; }
		}
		[Bindable(true)]
		[ListBindable(false)]
		[Category("Current Communication")]
		[Browsable(true)]
		public uint CommunicationLinkId
		{
			get { return ((Entity)m_entity).InterfaceConnectionId; }
		}

		public InterfaceDevice()
			:
			base(new Entity())
		{
			m_PhyscalDevices = new PhysicalDeviceContainer(this);
			m_Type = DeviceTypeEnum.interfaceDevice;
		}

		public InterfaceDevice(string interfacename, string deviceid)
			:
			this()
		{
			((Entity)m_entity).interfaceName = interfacename;
			((Entity)m_entity).deviceID = deviceid;
		}

		[ListBindable(false)]
		[Bindable(false)]
		[Browsable(false)]
		public override string Name
		{
			get
			{
				return interfaceName;
			}
		}

		public NIBoardServices NIBoardManager
		{
			// Parent must be an NIBoardController, or the cast throws.
			get { return ((NIBoardController)Parent).NIBoardManager; }
		}

		public System.Threading.AutoResetEvent m_deviceScaned = new AutoResetEvent(false);

		#region Methods
		[ListBindable(false)]
		[Bindable(true)]
		[Category("Current Communication")]
		[Browsable(true)]
		public override bool Connected
		{
			get 
			{
				// CloseLink resets the id to 0, so a nonzero id means an open link.
				if(((Entity)m_entity).InterfaceConnectionId != 0)
					return true;
				return false;
			}
		}

		Thread m_PDAvailabilityThread = null;

		PhysicalDeviceContainer m_PhyscalDevices;

		public int OpenLink(uint sessionId, ushort linkID)
		{
			int Error = 0;

			if (((Entity)m_entity).InterfaceConnectionId != 0)
				return Error;

			m_bPhysicalTopologyReady = false;
			m_bPhysicalSubTopologyReady = false;

			// Only one topology thread may run per interface, so any previous one is stopped
			// first.
			if (m_PDAvailabilityThread != null)
			{
				m_PDAvailabilityThread.Abort();
				m_PDAvailabilityThread = null;
			}

			// A nonzero id means a link is already open, and no new link is opened.
			if (((Entity)m_entity).InterfaceConnectionId == 0)
			{
				uint LinkId = ((Entity)m_entity).InterfaceConnectionId;
				Error = NIBoardManager.nifOpenLink(sessionId, 0, interfaceName, linkID, out LinkId);
				((Entity)m_entity).InterfaceConnectionId = LinkId;
				if (Error == (int)nifErrorEnum.E_OK)
				{
					#region Start the Topology Check
					m_PDAvailabilityThread = new Thread(this.CheckTopologyChange);
					m_PDAvailabilityThread.Name = "NI Spy";
					m_PDAvailabilityThread.Start();
					#endregion
				}
				else
					this.CloseLink();
			}
			return Error;
		}

		Thread m_ScanThread = null;
		bool m_bExitScanThread = false;

		public int CloseLink()
		{
			int Error = 0;

			if (m_PDAvailabilityThread != null)
			{
				m_PDAvailabilityThread.Abort();
				m_PDAvailabilityThread = null;
			}

			if (m_ScanThread != null)
			{
				m_bExitScanThread = true;
				// The exit flag is checked only between devices and one device scan can take long,
				// so this waits up to 360000 ms (6 minutes) before aborting.
				if (!m_ScanThread.Join(360000))
				{
					m_ScanThread.Abort();
				}
				m_ScanThread = null;
			}

			Error = NIBoardManager.nifClose(((Entity)m_entity).InterfaceConnectionId);
			((Entity)m_entity).InterfaceConnectionId = 0;

			((IList)PhysicalDevices).Clear();

			m_bPhysicalTopologyReady = false;
			m_bPhysicalSubTopologyReady = false;

			return Error;
		}

		/// <summary>
		/// Execute this function from the thread
		/// </summary>
		public void CheckTopologyChange()
		{
			CheckTopologyChange(false, null);
		}

		public void CheckTopologyChange(bool bJustScan, PhysicalDevice pd)
		{
			ushort DeviceCount = 0;
			int Error = 0;
			bool bRunning = true;

			#region Check for dis[appear]/appear of connected PD

			while (bRunning)
			{
				try
				{
					nifDeviceInfo[] devInfo = null;
					do 
					{
						Error = NIBoardManager.nifGetDeviceList(((Entity)m_entity).InterfaceConnectionId, out devInfo, ref DeviceCount);
					}
					while (Error == (int)nifErrorEnum.E_TIMEOUT);
					if (devInfo != null)
						Trace.WriteLine(String.Format("PDList Changed pdcount={0}", devInfo.Length), "PD Settings");
					else
						Trace.WriteLine(String.Format("PDList Changed pdcount={0}", "empty"));

					// Aborting this thread lands in the ThreadAbortException handler, which
					// publishes an empty list and ends the loop.
					if (Error != (int)nifErrorEnum.E_OK || devInfo == null)
						Thread.CurrentThread.Abort();

					HybridDictionary curdevInfo = new HybridDictionary();
					foreach (nifDeviceInfo di in devInfo)
						if (pd != null && pd.DeviceID == di.deviceID)
							curdevInfo.Add(di.deviceID, di);
						else
							curdevInfo.Add(di.deviceID, di);
					OnPhysicalTopologyChange(curdevInfo);
					if (bJustScan)
						bRunning = false;
				}
				catch (ThreadAbortException)
				{
					bRunning = false;
					Exception oerr = new Exception("Aborting spy thread!");
					if (Error != 0)
						oerr = new Exception(String.Format("Aborting spy thread with NI FBUS Error: {0}!", Error));
					Trace.WriteLine(oerr);
					HybridDictionary curdevInfo = new HybridDictionary();
					// An empty list marks every known device as disconnected.
					OnPhysicalTopologyChange(curdevInfo);
				}
				catch (Exception ex)
				{
					// Any other error is traced and the loop keeps polling.
					Exception rtdEx = new Exception("CheckTopologyChange spy cycle Error", ex);
					Trace.WriteLine(rtdEx, "PD Settings");
				}
			}
			#endregion
		}

		/// <summary>
		/// This method scans all physical devices, their virtual field devices and blocks.
		/// The method is executed in separate thread.
		/// </summary>
		void ScanAllDevices()
		{
			bool locklock;
			object lockobject = null;
			try
			{
				Trace.WriteLine("Thread ScanAllDevices started", "PD Settings");
				// Set after each device attempt, whether it succeeded or failed, so waiters wake
				// per device.
				m_deviceScaned.Reset();
				foreach (PhysicalDevice pd in PhysicalDevices)
				{
					if (m_bExitScanThread)
						return;

					locklock = false;
					try
					{
						Monitor.Enter(lockobject = pd.ScanSyncRoot, ref locklock);

						try
						{
							if (!pd.Scaned)
							{
								ScanDevice(pd);
								pd.BeginEdit(true);
								pd.EndEdit();
							}
						}
						catch (Exception)
						{
						}
						m_deviceScaned.Set();
					}
					finally
					{
						if (locklock)
							Monitor.Exit(lockobject);
					}
				}
				// Reached only when the loop ends without an exit request.
				m_bPhysicalSubTopologyReady = true;
			}
			finally
			{
				Trace.WriteLine("Thread ScanAllDevices stopped", "PD Settings");
			}
		}

		protected virtual void OnPhysicalTopologyChange(HybridDictionary PDList)
		{
			List<PhysicalDevice> lstAdded = new List<PhysicalDevice>();
			InterfaceDevice nic = this;

			#region Set topology ready if the list is empty
			bool bEmpty = false;
			// This is captured before new devices are added. On the first call no scan starts
			// here; the topology is only marked ready and full scanning is left to
			// StartAllDeviceScanning.
			if (nic.PhysicalDevices.Count == 0)
				bEmpty = true;
			#endregion

			#region For all already existed PDs set device information
			foreach (PhysicalDevice pd in nic.PhysicalDevices)
			{
				try
				{
					pd.BeginEdit(true);
					#region Set all device topology informations for the existed to false
					if (PDList.Contains(pd.DeviceID))
					{
						nifDeviceInfo di = (nifDeviceInfo)PDList[pd.DeviceID];
						// Rescan when the device reappears, when its last scan failed, or when its
						// tag, address or flags changed.
						if (!pd.Connected ||
							pd.ScanError != null ||
							pd.entity.pdInfo.pdTag != di.pdTag ||
							pd.entity.pdInfo.nodeAddress != di.nodeAddress ||
							pd.entity.pdInfo.flags != di.flags)
						{
							pd.Scaned = false;
							pd.entity.pdInfo.pdTag = di.pdTag;
							pd.entity.pdInfo.nodeAddress = di.nodeAddress;
							pd.entity.pdInfo.flags = di.flags;
							pd.m_ScanError = null;
							bool locklock = false;
							object lockobject = null;
							try
							{
								// Taking ScanSyncRoot waits for any scan already running on this
								// device before queuing it again.
								Monitor.Enter(lockobject = pd.ScanSyncRoot, ref locklock);
								lstAdded.Add(pd);
							}
							finally
							{
								if (locklock)
									Monitor.Exit(lockobject);
							}
							pd.entity.bConnected = true;
							pd.m_ConnectedEvent.Set();
						}
					}
					else
						if (pd.Connected)
						{
							# region Set topology info to unknown
							pd.entity.bConnected = false;
							pd.m_ConnectedEvent.Reset();
							pd.DisconnectCounter++;
							#endregion
						}
					#endregion
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex);
				}
				finally
				{
					pd.EndEdit();
				}

				// Known devices are removed so that only new ones remain in PDList for the next
				// loop.
				PDList.Remove(pd.DeviceID);
			}
			#endregion

			#region For all non existed create new PDs and add them to the list
			foreach (nifDeviceInfo di in PDList.Values)
			{
				PhysicalDevice pd = new PhysicalDevice(di);

				CreatingDeviceArgs cde = new CreatingDeviceArgs(pd);
				OnNewActualDevice(cde);

				// A handler may replace the new device, but only with one carrying the same
				// DeviceID.
				if (cde.DerivedDevice != null && pd.DeviceID == ((PhysicalDevice)cde.DerivedDevice).DeviceID)
					pd = (PhysicalDevice)cde.DerivedDevice;

				pd.entity.bConnected = true;
				pd.m_ConnectedEvent.Set();

				pd.BeginEdit(true);
				pd.EndEdit();

				// A new device means not every device has been scanned.
				m_bPhysicalSubTopologyReady = false;
				((IList)nic.PhysicalDevices).Add(pd);
				lstAdded.Add(pd);
			}
			#endregion

			// If list is not empty start a scan on every new PD
			if (!bEmpty)
			{
				// The scan runs on its own thread so this polling thread is not held up by device
				// reads.
				Thread scanDevices = new Thread(ScanDeviceList);
				scanDevices.Start(lstAdded);
			}
			else
				m_bPhysicalTopologyReady = true;
		}

		private void ScanDeviceList(object list)
		{
			List<PhysicalDevice> lstPD = list as List<PhysicalDevice>;
			foreach (PhysicalDevice pd in lstPD)
			{
				ScanDevice(pd);
				pd.BeginEdit(true);
				pd.EndEdit();
			}
			m_bPhysicalTopologyReady = true;
		}

		public void StartAllDeviceScanning()
		{
				// Starts at most one full scan per link, only after the topology is known and
				// before every device is scanned.
				if (m_ScanThread == null && PhysicalTopologyReady && !PhysicalSubTopologyReady)
				{
					m_bExitScanThread = false;
					m_ScanThread = new Thread(ScanAllDevices);
					m_ScanThread.Priority = ThreadPriority.BelowNormal;
					m_ScanThread.Name = "Scan All Devices";
					m_ScanThread.Start();
				}
		}

		public void ScanDevice(PhysicalDevice pd)
		{
			// Serializes scans from ScanDeviceList and ScanAllDevices on the shared board.
			lock (m_SyncScan)
			{
				uint PDDesc = 0;
				// The management VFD carries this tag. It is skipped for identity reading and
				// added separately below.
				string PDTag = "MIB";
				#region Scan the device list
				try
				{
					int Error = 0;
					uint VFDDesc = 0;
					uint VFDDesc1 = 0;

					bool bReadDDInfo = false;

					pd.m_bParametersScanned = false;

					// Open Physical Device Description
					Error = NIBoardManager.nifOpenPhysicalDevice(((Entity)m_entity).InterfaceConnectionId, 1, pd.DeviceID, out PDDesc);
					if (Error != 0)
						throw new Exception(String.Format("nifOpenPhysicalDevice return error {0}!", Error));

					nifVFDInfo[] vfdInfo;
					Error = NIBoardManager.nifGetVFDList(PDDesc, out vfdInfo);	// Read the VFD List
					if (Error != 0)
						throw new Exception(String.Format("nifGetVFDList return error {0}!", Error));

					// Check if VFDList is Read correctly
					if (vfdInfo == null)
					{
						pd.m_Type = DeviceTypeEnum.interfaceDevice;
					}
					else
					{
						// Always true here because the flag was cleared above. The finally below
						// clears it after the first non-MIB VFD, so identity is read only once,
						// even if that read fails.
						bReadDDInfo = !pd.m_bParametersScanned;
						int OldVfdLength = pd.VFDevices.Count;
						int VfdLength = vfdInfo.Length;
						bool bVFDListChanged = false;
						if (OldVfdLength > 0)
						{
							// The stored VFD list is one longer than the network list because the
							// MIB VFD is appended after this loop, so a known device whose count
							// differs by anything else is treated as a failed scan.
							if (!pd.IsNew && ((OldVfdLength - 1) != VfdLength))
							{
								throw new Exception("Last VFD list of the PD differ by count from previously scanned VFDs!");
							}
						}
						else
							bVFDListChanged = true;

						for (int i = 0; i < vfdInfo.Length; i++)
						{
							nifVFDInfo vfdi = vfdInfo[i];
							VFDevice vfd = null;
							// VFDs are matched to the stored ones by position only for a known
							// device that already had some.
							if (!pd.IsNew && !bVFDListChanged)
							{
								vfd = (VFDevice)pd.VFDevices[i];
							}
							if (vfd == null)
							{
								vfd = new VFDevice(vfdi);
								((IList)pd.VFDevices).Add(vfd);
							}

							try
							{
								vfd.BeginEdit(true);
								vfd.vfdTag = vfdi.vfdTag;
								Error = NIBoardManager.nifOpenVfd(PDDesc, vfd.vfdTag, out VFDDesc);
								if (Error != 0)
									throw new Exception(String.Format("nifOpenVfd return error {0}!", Error));

								if (bReadDDInfo && vfdi.vfdTag != PDTag)
								{
									try
									{
										nifBlockInfo[] bInfo;
										Error = NIBoardManager.nifGetBlockList(VFDDesc, (byte)BlockTypeEnum.RESOURCE_BLOCK, out bInfo);
										if (Error != 0)
											throw new Exception(String.Format("nifGetBlockList return error {0}!", Error));

										if (bInfo != null && bInfo.Length > 0)
										{
											Error = NIBoardManager.nifOpenBlock(VFDDesc, bInfo[0].bTag, out VFDDesc1);
											if (Error != 0)
												throw new Exception(String.Format("nifGetBlockList return error {0}!", Error));

											byte[] contents = null;
											Error = NIBoardManager.nifReadObject(VFDDesc1, NIBoardManager.makeIndex((uint)Indecies.MANUFAC_ID), out contents);
											if (Error != 0)
												throw new Exception(String.Format("nifReadObject(MANUFAC_ID) return error {0}!", Error));

											if (contents != null && contents.Length == 4)
											{
												// MANUFAC_ID is four bytes, most significant first:
												// {0x00,0x01,0x02,0x03} gives 0x00010203.
												pd.entity.ManifactureID = ((UInt32)contents[0] << 24) + ((UInt32)contents[1] << 16) + ((UInt32)contents[2] << 8) + ((UInt32)contents[3]);
											}

											contents = null;
											Error = NIBoardManager.nifReadObject(VFDDesc1, NIBoardManager.makeIndex((uint)Indecies.DEV_TYPE), out contents);
											if (Error != 0)
												throw new Exception(String.Format("nifReadObject(DEV_TYPE) return error {0}!", Error));

											if (contents != null && contents.Length == 2)
											{
												// DEV_TYPE is two bytes, most significant first:
												// {0x01,0x05} gives 0x0105.
												pd.entity.ddType = (UInt16)((contents[0] << 8) + contents[1]);
												PopulateDeviceInformation(pd);
											}

											contents = null;
											Error = NIBoardManager.nifReadObject(VFDDesc1, NIBoardManager.makeIndex((uint)Indecies.DEV_REV), out contents);
											if (Error != 0)
												throw new Exception(String.Format("nifReadObject(DEV_REV) return error {0}!", Error));

											if (contents != null && contents.Length == 2)
											{
												// The revision reads byte 0 as the low byte, the
												// reverse of DEV_TYPE: {0x05,0x01} gives 0x0105 =
												// 261.
												pd.entity.deviceRevision = (ushort)((contents[1] * 256) + contents[0]);
											}
											else if (contents !=null && contents.Length == 1)
											{
												pd.entity.deviceRevision = contents[0];
											}

											contents = null;
											Error = NIBoardManager.nifReadObject(VFDDesc1, NIBoardManager.makeIndex((uint)Indecies.DD_REV), out contents);
											if (Error != 0)
												throw new Exception(String.Format("nifReadObject(DD_REV) return error {0}!", Error));

											if (contents != null && contents.Length == 2)
											{
												// Same byte order as the device revision; a one-byte
												// value is taken as is.
												pd.entity.ddRevision = (ushort)((contents[1] * 256) + contents[0]);
											}
											else if (contents != null && contents.Length == 1)
											{
												pd.entity.ddRevision = contents[0];
											}
										}
									}
									catch (Exception ex)
									{
										vfd.m_ScanError = ex;
										pd.m_ScanError = ex;
									}
									finally
									{
										if (VFDDesc1 != 0)
										{
											NIBoardManager.nifClose(VFDDesc1);
											VFDDesc1 = 0;
										}
										bReadDDInfo = false;
									}
								}

								ScanVFDBlocks(vfd, VFDDesc);

								vfd.Scaned = true;
							}
							catch (Exception ex0)
							{
								vfd.m_ScanError = ex0;
							}
							finally
							{
								if(VFDDesc != 0)
									NIBoardManager.nifClose(VFDDesc);
								vfd.EndEdit();
							}
						}
					}

					#region Read MIB information if it is not in the list
					// The MIB VFD is read once per device; later scans find it by tag and skip it.
					VFDevice vfdMIB = pd.VFDevices.GetByTag(PDTag);
					if (vfdMIB == null)
					{

						vfdMIB = new VFDevice(PDTag);
						vfdMIB.BeginEdit(true);
						try
						{
							VFDDesc = 0;
							Error = NIBoardManager.nifOpenVfd(PDDesc, vfdMIB.vfdTag, out VFDDesc);

							string indexStr = NIBoardManager.makeIndex((uint)Indecies.vfdInformationIndex);
							byte[] buff = null;
							Error = NIBoardManager.nifGetObjectDescription(VFDDesc, indexStr, out buff, false);
							OD_OD od = new OD_OD(buff, false);
							// The object dictionary header gives the first index of the static
							// area; the entry read there points to the object holding the support
							// flags.
							uint indexFirst = UInt32.Parse(od.FirstIndex_S_OD);
							buff = null;
							Error = NIBoardManager.nifReadObject(VFDDesc, NIBoardManager.makeIndex(indexFirst), out buff);
							if (buff != null && buff.Length >= 12)
							{
								UInt32 index = BitConverter.ToUInt16(new byte[2] { buff[13], buff[12] }, 0);
								Error = NIBoardManager.nifReadObject(VFDDesc, NIBoardManager.makeIndex(index), out buff);
							}
							// Bit 0x01 of byte 1 marks support for software download.
							pd.IsSupported = (buff[1] & DEV_DOWNLOAD_SOFTWARE_SUPPORTED) == DEV_DOWNLOAD_SOFTWARE_SUPPORTED; 
							if (Error != 0)
								throw new Exception(String.Format("nifReadObject(SM support) return error {0}!", Error));

							ScanVFDBlocks(vfdMIB, VFDDesc);
						}
						catch (Exception ex)
						{
							vfdMIB.m_ScanError = ex;
						}
						finally
						{
							if(VFDDesc != 0)
								NIBoardManager.nifClose(VFDDesc);
						}
						vfdMIB.EndEdit();
						((IList)pd.VFDevices).Add(vfdMIB);
					}
					#endregion

					pd.m_bParametersScanned = true;
					pd.Scaned = true;
				}
				catch (Exception ex)
				{
					pd.m_ScanError = ex;
					Exception sex = new Exception(String.Format("ScanDevice Error DeviceID: {0} Error: {1}", pd.DeviceID, ex.Message), ex);
					Trace.WriteLine(sex);
				}
				finally
				{
					NIBoardManager.nifClose(PDDesc);
				}
				#endregion
			}
		}

		public void PopulateDeviceInformation(PhysicalDevice pd)
		{
			try
			{
				//To read instrument information from "FFRegistered.xml" file
				Assembly myAssembly = Assembly.GetExecutingAssembly();
				// Any failure to load or query the registry is swallowed, and the names stay as
				// they were.
				Stream myStream = myAssembly.GetManifestResourceStream("Fdt.NI.FFRegistered.xml");
				XmlDocument doc = new XmlDocument();
				doc.Load(myStream);

				//DD ID
				string managerID=Convert.ToString((long)pd.entity.ManifactureID,16);
				string ddType = Convert.ToString((int)pd.entity.ddType, 16);
				string X_managerID = "0x"+ managerID.ToUpper();
				string x_managerID = "0x"+ managerID.ToLower();
				string X_ddType =  "0x" + ddType.ToUpper();
				string x_ddType =  "0x" + ddType.ToLower();

				XmlNode node = doc.SelectSingleNode("/Fieldbus/Instrument[Manufacturer_ID='" + X_managerID + "']/Manufacturer");
				if (node == null)
					node = doc.SelectSingleNode("/Fieldbus/Instrument[Manufacturer_ID='" + x_managerID + "']/Manufacturer");
				if (node == null)
				{
					// Without a registry match, only the numeric ID is shown.
					pd.entity.Manufacturer = pd.ManifactureID.ToString();
				}
				else
					pd.entity.Manufacturer = node.InnerText + " " + pd.ManifactureID.ToString();

				node = null;
				node = doc.SelectSingleNode("/Fieldbus/Instrument[Device_Type='" + X_ddType + "']/Description");
				if (node == null)
					node = doc.SelectSingleNode("/Fieldbus/Instrument[Device_Type='" + x_ddType + "']/Description");
				if (node == null)
				{
					pd.entity.DeviceType = pd.ddType.ToString();
				}
				else
					pd.entity.DeviceType = node.InnerText + " " + pd.ddType.ToString();

			}
			catch (Exception)
			{
			}
		}

		#region Scan VFD Helper
		private void ScanVFDBlocks(VFDevice vfd, uint vfdDesc)
		{
			// Blocks are listed only once per VFD; a VFD that already has blocks is left as it is.
			if (vfd.Blocks.Count > 0)
				return;
			int Error=0;
			nifBlockInfo[] bInfo;
			Error = NIBoardManager.nifGetBlockList(vfdDesc, (byte)(BlockTypeEnum.FUNCTION_BLOCK | BlockTypeEnum.TRANSDUCER_BLOCK | BlockTypeEnum.RESOURCE_BLOCK), out bInfo);
			if (Error != 0)
				throw new Exception(String.Format("nifGetBlockList return error {0}!", Error));

			if (bInfo == null)
				throw new Exception(String.Format("nifGetBlockList return empty list!"));

			Block block = null;
			foreach (nifBlockInfo bi in bInfo)
			{
				block = new Block(bi);
				((IList)vfd.Blocks).Add(block);
			}
		}
		#endregion

		#endregion

		#region Events

		public event CreatingDeviceHandler CreatingDevice;

		private void OnNewActualDevice(CreatingDeviceArgs e)
		{
			CreatingDeviceHandler handler = CreatingDevice;
			if (handler != null)
				handler(this, e);
		}

		public void SessionAdded(IPDSession pdSession, PDSession wrapSession)
		{
			PhysicalDevice pdevice = this.PhysicalDevices.GetByDeviceID(pdSession.PDevice.DeviceID);
			if (pdevice != null)
			{
				if (wrapSession == null)
					((IList)pdevice.PDSessions).Add(new PDSession(pdSession));
				else
					((IList)pdevice.PDSessions).Add(wrapSession);
			}
		}

		public void SessionRemoved(IPDSession session)
		{
			PhysicalDevice pdevice = this.PhysicalDevices.GetByDeviceID(session.PDevice.DeviceID);
			if (pdevice != null)
			{
				PDSession sess = pdevice.PDSessions.GetBySessionID(session.SessionId);
				if (sess != null)
					((IList)pdevice.PDSessions).Remove(sess);
			}
		}
		#endregion
		#region Entity
		[ComVisible(false)]
		public class Entity : PhysicalComponentEntity
		{
			public uint InterfaceConnectionId;
			public string interfaceName = string.Empty;
			public string deviceID = string.Empty;

			public Entity()
			{
			}

			public override object Clone()
			{
				Entity myClone = (Entity)base.Clone();
				myClone.interfaceName = interfaceName;
				myClone.deviceID = deviceID;
				// The link id is copied too, so a clone reports the same connection state.
				myClone.InterfaceConnectionId = InterfaceConnectionId;
				return myClone;
			}
		}
		#endregion
		private readonly List<object> attachedFdtChannels = new List<object>();
		public void AttachFdtChannel(object fdtChannel)
		{
			attachedFdtChannels.Add(fdtChannel);
		}

		public void DetachFdtChannel(object fdtChannel)
		{
			attachedFdtChannels.Remove(fdtChannel);
		}

		public void DetachAllFdtChannels()
		{
			attachedFdtChannels.Clear();
		}

		public bool HasAttachedFdtChannel
		{ get { return attachedFdtChannels.Count > 0; } }
	}

#if INTERFACEDEVICE_CREATINGDEVICEARGS // declared in DeviceUtils.cs and CreatingDeviceArgs.cs; those are built
	public delegate void CreatingDeviceHandler(object sender, CreatingDeviceArgs e);

	public class CreatingDeviceArgs : EventArgs
	{
		PhysicalDevice m_Device;
		public object DerivedDevice;

		public CreatingDeviceArgs(PhysicalDevice device)
			:
			base()
		{
			m_Device = device;
		}
	}
#endif
}
