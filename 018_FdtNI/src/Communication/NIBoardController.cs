using System;
using System.Collections.Generic;

using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.InteropServices;

using CommonServices.Communication;
using Jigfdt.Fdt100;
using Fdt.Communication;
using FF.FMS;
using NIFBUS;
using Fdt.NI.BoardUtils;

namespace Fdt.NI.Communication
{
	/// <summary>
	/// This object represents the communication controller for NI Board DTMs of type 1.
	/// </summary>
	[ComVisible(false)]    
    public class NIBoardController : CommonServices.Communication.CommunicationUnit
    {		
		/// <summary>
		/// Creates a new NIBoardController
		/// </summary>
        public NIBoardController()
            :
            this("NIBoardController")
        {         
			// Assign a default interface variable - required to avoid the cast exception in the constructor
			m_BoardServer = new NIFBUS.NIBoardServices();
			// Assign a channel collection
			m_BoardChannels = new InterfaceDeviceContainer(this);        
        }

		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		/// <param name="commUnitId">Unique ID of this unit</param>
        public NIBoardController(string commUnitId)
            :
			// Call the super with TYPE 1
            base(commUnitId, CommunicationUnitType.CommunnicationTypeOne)
        {
            // Traces every registered remoting client type, so the log shows whether
            // NIBoardServices will be activated remotely. A RemotingException is only traced, and
            // the channel collection is still assigned below.
            try
			{
				System.Runtime.Remoting.WellKnownClientTypeEntry[] entries = RemotingConfiguration.GetRegisteredWellKnownClientTypes();
				string traceString = string.Empty;
				traceString += "Registered Remote Types:";

				foreach(System.Runtime.Remoting.WellKnownClientTypeEntry entry in entries)
				{
					traceString += string.Format("TypeName: {0}, ObjectUrl: {1}, ApplicationUrl: {2}",
						entry.TypeName, 
						entry.ObjectUrl, 
						entry.ApplicationUrl);
					traceString += "\n";

					traceString += string.Format("IsActivationAllowed: {0}",
						RemotingConfiguration.IsActivationAllowed(entry.ObjectType));
					traceString += "\n";
					traceString += "\n";
				}

				Trace.WriteLine(traceString);
                // If a well-known client type is registered for NIBoardServices, this new returns
                // a remote proxy. IsObjectOutOfAppDomain reports which case applies.
                m_BoardServer = new NIFBUS.NIBoardServices();

				// Create the NI Board to manage the communication	
				if(RemotingServices.IsObjectOutOfAppDomain(this.m_BoardServer))
				{
					Trace.WriteLine("NI FBUS Communicator is created AS REMOTE!");
				}
				else
				{
					Trace.WriteLine("NI FBUS Communicator is created AS LOCAL!");
				}
			}
			catch (RemotingException e)
			{
				Trace.WriteLine(e);
			}

			// Assign a channel collection
			m_BoardChannels = new InterfaceDeviceContainer(this);
        }

		#region IDisposable Members

		/// <summary>
		/// Links and the session are released before the base dispose, whatever the value of
		/// disposing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			DoUserRelease(null);
			base.Dispose(disposing);
        }		

		#endregion

		#region Properties

		public uint BoardSessionId
		{
			get
			{
				return m_BoardSessionId;
			}
		}

		public InterfaceDeviceContainer BoardChannels
		{
			get
			{
				return m_BoardChannels;
			}
		}

		public NIBoardServices NIBoardManager
		{
			get
			{
				return m_BoardServer;
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Scan all NI-FBUS interfaces
		/// </summary>
		public void ScanFBUSInterfaces()
		{
			// Get a list of all interfaces
			FF.FMS.NIFBUSDefinitions.nifInterfaceInfo[] interfaceList = NIBoardManager.GetInterfaceList();

			InterfaceDevice device;
			foreach (FF.FMS.NIFBUSDefinitions.nifInterfaceInfo info in interfaceList)
			{
				// Create a new NI Board device
				device = new InterfaceDevice(info.interfaceName, info.deviceID);

				// Use this to update the UI after OpenLink.
				device.BeginEdit();
				device.EndEdit();

				// Add the device to the channel collection
				((System.Collections.IList)m_BoardChannels).Add(device);
			}
		}
		
		#endregion

		#region CommunicationUnit methods

		protected override void DoUserPrepare(object commCtx)
		{
			int nifStatus = 0;

			// The session must be open before any link, because every OpenLink uses
			// m_BoardSessionId. A non-zero status is thrown with the raw number and no links are
			// opened.
			nifStatus = NIBoardManager.nifOpenSession(null, out m_BoardSessionId);
			if(nifStatus != 0)
			{
				throw (new Exception(string.Format("nifOpenSession return with error: {0}", nifStatus)));
			}
			List<InterfaceDevice> interfaces = new List<InterfaceDevice>();

			// The casts throw InvalidCastException unless Parent is an FdtTypeManager whose bag is
			// an NIBoardDTMPersistentBag. The link ID is narrowed to 16 bits.
			ushort linkId = (ushort)((NIBoardDTMPersistentBag)((FdtTypeManager)Parent).PersistentBag).NiBoardLinkID;

			foreach (InterfaceDevice device in m_BoardChannels)
			{
				// Only channels with an attached FDT channel get a link. A failed OpenLink is
				// skipped silently and is left out of the wait below.
				if (device.HasAttachedFdtChannel)
				{
					nifStatus = device.OpenLink(m_BoardSessionId, (ushort)linkId);
					if (nifStatus == 0)
					{
						interfaces.Add(device);
					}
				}
			}

			foreach (InterfaceDevice device in interfaces)
			{
				// Polls every 500 ms with no upper bound, so this returns only once every opened
				// device reports its topology ready.
				while (!device.PhysicalTopologyReady)
				{
					System.Threading.Thread.Sleep(500);
				}
			}
		}

		protected override void DoUserRelease(object commCtx)
		{
			Trace.WriteLine("Closing all links to NI-FBUS Communicator...");
			// CloseLink is tried on every channel, including ones never opened here. Each failure
			// is traced and the loop goes on, so the session is still closed. The SUCCESS line is
			// written even after such failures.
			foreach (InterfaceDevice device in m_BoardChannels)
			{
				try
				{
					device.CloseLink();					
				}
				catch (Exception e)
				{
					Trace.WriteLine("Closing link to NI-FBUS Communicator...FAILED with Error:" + e.Message);
				}
			}
			Trace.WriteLine("Closing all links to NI-FBUS Communicator...SUCCESS");

			// Close the session
			Trace.WriteLine("Closing session to NI-FBUS Communicator...");
			try
			{
				NIBoardManager.nifClose(m_BoardSessionId);
				Trace.WriteLine("Closing session to NI-FBUS Communicator...SUCCESS");
			}
			catch (Exception e)
			{
				Trace.WriteLine("Closing session to NI-FBUS Communicator...FAILED with Error:" + e.Message);
			}
			// Reset even when nifClose threw, so a later release never closes the same ID twice.
			m_BoardSessionId = 0;
		}		
		#endregion
     
		#region Private Variables
		// Contains the session ID for all NI-Board interface calls.
		private uint m_BoardSessionId;
		
		// Holds all channels
		private InterfaceDeviceContainer m_BoardChannels;
		
		// Holds the NI-FBUS Communicator
		private NIBoardServices m_BoardServer;
		#endregion
	}
}
