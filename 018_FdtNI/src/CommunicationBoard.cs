/*
 * Implements the COM-registered DTM for the NI communication board. At construction it starts the
 * NIFBUS services, either locally or through a remoting configuration file, and stamps the version
 * and build date into the DTM information. OnInitNew seeds the security list with one entry per
 * screen and per bus action. OnGetFunctions checks that list against the user level to decide
 * which screens are offered. OnEnvironment wires an NIServerManager and an NIBoardController into
 * a CommunicationManager and fills the server manager with channels, either discovered fresh or
 * rebuilt from the persistent bag. StateManager changes are forwarded to the container as function
 * and online-state events.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Xml;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;


using Jigfdt.Fdt100;
using Fdt;
using Fdt.DeviceTypes;
using Fdt.Xml;
using Fdt.Xml.DTMFunctionsSchema;
using Fdt.Xml.DTMInformationSchema;
using Fdt.Xml.FDTApplicationIdSchema;
using Fdt.Xml.FDTUserInformationSchema;
using CommonServices;
using CommonServices.License;
using CommonServices.Enterprise.Data;
using CommonServices.Communication;
using CommonServices.InteropServices;

using Fdt.NI;
using Fdt.NI.BoardUtils;
using Fdt.NI.Windows.Forms;
using Fdt.NI.Communication;
using Fdt.NI.Security;

using DTMFunctionsSchema = Fdt.Xml.DTMFunctionsSchema;
using FDTDataTypesSchema = Fdt.Xml.FDTDataTypesSchema;
using ApplicationId = Fdt.Xml.FDTApplicationIdSchema.ApplicationId;

namespace Fdt.NI
{
	/// <summary>
	/// Summary description for CommunicationBoard.
	/// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid(COM_Guid_Rel_1_1)]
    [ImplementCOMCategory("036D1490-387B-11D4-86E1-00E0987270B9")]
    [ImplementCOMCategory("036D1494-387B-11D4-86E1-00E0987270B9")]
    [EndDateLicense(2013, 09, 01)]
    [LicenseProvider(typeof(LicProvider))]
    public class CommunicationBoard : DTM
	{
		public const string COM_Guid_Rel_1_1 = "E2799EA8-8A02-4B2B-B0D4-DE4E5C3884CA";
		
		public const string ProgID = "Solreria.CommunicationBoard";

        #region Vendor Specific Allowed functions
        public const string c_ScreenIdentification = "Identification";
        public const string c_ScreenConfiguration = "Configuration";
        public const string c_ScreenLiveList = "LiveList";
        public const string c_ScreenDiagnostics = "Diagnostics";
        public const string c_ScreenSecurity = "Security";
        public const string c_ScreenOD = "Static Dictionary";
 
        public const string c_SmIdentifyRequest = "SmIdentifyRequest";
        public const string c_SmSetPDTagRequest = "SmSetPDTagRequest";
        public const string c_SmSetAddressRequest = "SmSetAddressRequest";
        public const string c_SmFindTagQuery = "SmFindTagQuery";
        public const string c_SmClearAddressRequest = "SmClearAddressRequest";
        
        public const string c_FmsInitiateRequest = "FmsInitiateRequest";
        public const string c_FmsReadRequest = "FmsReadRequest";
        public const string c_FmsWriteRequest = "FmsWriteRequest";
        public const string c_FmsAbortRequest = "FmsAbortRequest";
        public const string c_FmsIdentifyRequest = "FmsIdentifyRequest";
        public const string c_FmsGetOdRequest = "FmsGetOdRequest";
        #endregion

        /// <summary>
        /// Replaced in the constructor by a container created with this board. OnEnvironment then
        /// adds the communication manager and its two sides to it.
        /// </summary>
        internal CommunicationUnitContainer m_commUnits = new CommunicationUnitContainer();

        /// <summary>
        /// The casts to NIBoardDTMSettings and NIBoardDTMPersistentBag elsewhere in this class rely
        /// on Settings and PersistentBag being of the types handed to the base here.
        /// </summary>
        public CommunicationBoard() : base(typeof(NIBoardDTMSettings), typeof(NIBoardDTMPersistentBag), 1, true)
		{
			m_commUnits = new CommunicationUnitContainer(this);
			// StateManager_StateChanged turns each reported state change into a container event.
			StateManager.StateChanged += new StateChangedEventHandler(StateManager_StateChanged);

			string NIFBUSConfigPath = (Settings as NIBoardDTMSettings).RemoteNIFBUSConfigPath; 
			bool remoteInstance = (Settings as NIBoardDTMSettings).RemoteInstanceOfNIFBUS;
			// The remote path is taken only when the flag is set and a config file path is given;
			// otherwise the local NIFBUS connection manager is started. A failure on either path
			// is only traced and construction continues, so the DTM is still created when the bus
			// services cannot be reached.
			if (remoteInstance == true && NIFBUSConfigPath != string.Empty)
			{
				try
				{
					RemotingConfiguration.Configure(NIFBUSConfigPath);
				}
				catch(Exception except)
				{
					Trace.WriteLine(except.Message);
				}
			}
			else	
			{
				try
				{
					FF.FMS.Services.NIFBUSFMSServices.nifStartupCM(1, 90000);
				}
				catch(Exception except)
				{
					Trace.WriteLine(except.Message);
				}
			}			
			// This only turns event-log tracing on. When the setting is false, the bag's own
			// TraceToEventLog and TraceLevel are left as they are.
			if (Settings.InitialTraceToEventLog)
			{
				PersistentBag.TraceToEventLog = Settings.InitialTraceToEventLog;
				PersistentBag.TraceLevel = TraceLevel.Verbose;
			}
			
			//Get the version info from the assembly
			Version ver = GetType().Assembly.GetName().Version;
			DtmInfo.DtmInfo.VersionInformation.version = string.Format("{0}.{1}.{2}", ver.Major, ver.Minor, ver.Build);
			
			//Extract the build date from the assemley description
			Object [] DescriptionAttributes= GetType().Assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
			// The build date is optional. Anything other than exactly one description attribute
			// ends the constructor with the date unset.
			if(DescriptionAttributes.Length != 1)
			{
				return;
			}
			AssemblyDescriptionAttribute description = DescriptionAttributes[0] as AssemblyDescriptionAttribute;
			if(description == null)
			{
				return;
			}
			string dateStr = description.Description;
			//Text "built on" is part of the description
			int index = dateStr.IndexOf("built on");
			if(index < 0)
			{
				// No "built on" text leaves the build date unset.
				return;
			}
			else
			{
				// Removing the marker shifts the text that followed it to start at index, so
				// Substring(index) keeps just that text. Example: in "Board DTM built on X" the
				// marker is at 10. After removal the string is "Board DTM  X", and Substring(10)
				// gives " X", which Convert.ToDateTime then parses.
				dateStr = dateStr.Replace("built on", "");
				dateStr = dateStr.Substring(index);
			}
			DateTime d = Convert.ToDateTime(dateStr);
			// Stored in yyyy-MM-dd form, whatever format the description used.
			string date = d.ToString("yyyy-MM-dd");
			DtmInfo.DtmInfo.VersionInformation.date = date;
		}

		#region IEDDL Registration/Unregistration Functions

		/// <summary>
		/// Called during COM registration of this type; the category registration itself is
		/// delegated to RegistrationServices.
		/// </summary>
		[ComRegisterFunction()]
		public static void RegisterClass(Type registerType)
		{
			CommonServices.InteropServices.RegistrationServices.RegisterTypeCategories(registerType);
		}

		[ComUnregisterFunction()]
		public static void UnRegisterClass(Type registerType)
		{
			CommonServices.InteropServices.RegistrationServices.UnregisterTypeCategories(registerType);
		}
		#endregion

		#region DTM Events
		
		/// <summary>
		/// Runs for a newly created instance. It seeds PersistentBag.Security with five screen
		/// entries and eleven bus-action entries, each with only Action and Target set. The
		/// Security screen gets no entry here because OnGetFunctions gates it on the administrator
		/// flag instead.
		/// </summary>
		protected override void OnInitNew()
		{
			base.OnInitNew ();
            #region Create Local Security
            SecurityAtom sa = new SecurityAtom();
            sa.Action = c_ScreenIdentification;
            sa.Target = ActionTargetEnum.Screen;
            PersistentBag.Security.Add(sa);

            sa = new SecurityAtom();
            sa.Action = c_ScreenConfiguration;
            sa.Target = ActionTargetEnum.Screen;
            PersistentBag.Security.Add(sa);

            sa = new SecurityAtom();
            sa.Action = c_ScreenLiveList;
            sa.Target = ActionTargetEnum.Screen;
            PersistentBag.Security.Add(sa);

            sa = new SecurityAtom();
            sa.Action = c_ScreenDiagnostics;
            sa.Target = ActionTargetEnum.Screen;
            PersistentBag.Security.Add(sa);

            sa = new SecurityAtom();
            sa.Action = c_ScreenOD;
            sa.Target = ActionTargetEnum.Screen;
            PersistentBag.Security.Add(sa);


            sa = new SecurityAtom();
            sa.Action = c_SmIdentifyRequest;
            sa.Target = ActionTargetEnum.FFAction;
            PersistentBag.Security.Add(sa);

            sa = new SecurityAtom();
            sa.Action = c_SmSetPDTagRequest;
            sa.Target = ActionTargetEnum.FFAction;
            PersistentBag.Security.Add(sa);

            sa = new SecurityAtom();
            sa.Action = c_SmSetAddressRequest;
            sa.Target = ActionTargetEnum.FFAction;
            PersistentBag.Security.Add(sa);

            sa = new SecurityAtom();
            sa.Action = c_SmClearAddressRequest;
            sa.Target = ActionTargetEnum.FFAction;
            PersistentBag.Security.Add(sa);

            sa = new SecurityAtom();
            sa.Action = c_SmFindTagQuery;
            sa.Target = ActionTargetEnum.FFAction;
            PersistentBag.Security.Add(sa);


            sa = new SecurityAtom();
            sa.Action = c_FmsInitiateRequest;
            sa.Target = ActionTargetEnum.FFAction;
            PersistentBag.Security.Add(sa);

            sa = new SecurityAtom();
            sa.Action = c_FmsReadRequest;
            sa.Target = ActionTargetEnum.FFAction;
            PersistentBag.Security.Add(sa);

            sa = new SecurityAtom();
            sa.Action = c_FmsWriteRequest;
            sa.Target = ActionTargetEnum.FFAction;
            PersistentBag.Security.Add(sa);

            sa = new SecurityAtom();
            sa.Action = c_FmsAbortRequest;
            sa.Target = ActionTargetEnum.FFAction;
            PersistentBag.Security.Add(sa);

            sa = new SecurityAtom();
            sa.Action = c_FmsIdentifyRequest;
            sa.Target = ActionTargetEnum.FFAction;
            PersistentBag.Security.Add(sa);

            sa = new SecurityAtom();
            sa.Action = c_FmsGetOdRequest;
            sa.Target = ActionTargetEnum.FFAction;
            PersistentBag.Security.Add(sa);
            #endregion
		}

        /// <summary>
        /// Each screen function is added only if SecurityUtil.GetAccess does not report it Hidden
        /// for the current user level. Every function added here uses ctrl_NIBoard as its user
        /// interface, and the label, name and help go into SupportedFunctions.
        /// </summary>
        protected override void OnGetFunctions(string operationState, DTMFunctionsSchema.Functions functions)
        {
            #region Get Functions
            SupportedFunctions.Functions.label = "NI Communication Board Functions";
            SupportedFunctions.Functions.name = "NI Communication Board Functions";
            SupportedFunctions.Functions.help = "TRY AGAIN OR ASK MANUAL";

            DTMFunctionsSchema.Function localDTMFunc1 = null;

            FDTUserInformation.userLevelEnum levelEnum = this.UserInfo.FDTUserInformation.userLevel;

            ArrayList listTemp = PersistentBag.Security;

            DTMFunctionsSchema.Function func = new DTMFunctionsSchema.Function();
			func.label = c_ScreenIdentification;
			func.help = "GUI Help";
			func.Status = new DTMFunctionsSchema.Status();
			func.Status.@checked = false;
			func.Status.enabled = true;
			func.Status.hidden = false;
			func.Status.separator = false;

            ActionAvailabilityEnum savedRights = SecurityUtil.GetAccess(listTemp, c_ScreenIdentification, levelEnum);
            if (ActionAvailabilityEnum.Hidden != savedRights)
            {
                this.AddFunction(func, typeof(ctrl_NIBoard));
            }

            func = new DTMFunctionsSchema.Function();
            func.label = c_ScreenConfiguration;
            func.help = "GUI Help";
            func.Status = new DTMFunctionsSchema.Status();
            func.Status.@checked = false;
            func.Status.enabled = true;
            func.Status.hidden = false;
            func.Status.separator = false;

            // Kept so the standard fdtConfiguration function below can copy the Configuration
            // screen's label, help and Status.
            localDTMFunc1 = func;

            savedRights = SecurityUtil.GetAccess(listTemp, c_ScreenConfiguration, levelEnum);
            if (ActionAvailabilityEnum.Hidden != savedRights)
            {
                this.AddFunction(func, typeof(ctrl_NIBoard));
            }

            func = new DTMFunctionsSchema.Function();
            func.label = c_ScreenLiveList;
            func.help = "GUI Help";
            func.Status = new DTMFunctionsSchema.Status();
            func.Status.@checked = false;
            func.Status.enabled = true;
            func.Status.hidden = false;
            func.Status.separator = false;

            savedRights = SecurityUtil.GetAccess(listTemp, c_ScreenLiveList, levelEnum);
            if (ActionAvailabilityEnum.Hidden != savedRights)
            {
                this.AddFunction(func, typeof(ctrl_NIBoard));
            }

            func = new DTMFunctionsSchema.Function();
            func.label = c_ScreenDiagnostics;
            func.help = "GUI Help";
            func.Status = new DTMFunctionsSchema.Status();
            func.Status.@checked = false;
            func.Status.enabled = true;
            func.Status.hidden = false;
            func.Status.separator = false;

            savedRights = SecurityUtil.GetAccess(listTemp, c_ScreenDiagnostics, levelEnum);
            if (ActionAvailabilityEnum.Hidden != savedRights)
            {
                this.AddFunction(func, typeof(ctrl_NIBoard));
            }

            func = new DTMFunctionsSchema.Function();
            func.label = c_ScreenOD;
            func.help = "GUI Help";
            func.Status = new DTMFunctionsSchema.Status();
            func.Status.@checked = false;
            func.Status.enabled = true;
            func.Status.hidden = false;
            func.Status.separator = false;

            savedRights = SecurityUtil.GetAccess(listTemp, c_ScreenOD, levelEnum);
            if (ActionAvailabilityEnum.Hidden != savedRights)
            {
                this.AddFunction(func, typeof(ctrl_NIBoard));
            }

            func = new DTMFunctionsSchema.Function();
            func.label = c_ScreenSecurity;
            func.help = "GUI Help";
            func.Status = new DTMFunctionsSchema.Status();
            func.Status.@checked = false;
            func.Status.enabled = true;
            func.Status.hidden = false;
            func.Status.separator = false;

            // The Security screen bypasses the security list and is offered only to
            // administrators.
            if (true == this.UserInfo.FDTUserInformation.administrator)
            {
                this.AddFunction(func, typeof(ctrl_NIBoard));
            }

            // Added regardless of the Configuration rights, so it appears even when the
            // Configuration screen itself is hidden. It reuses the Configuration function's Status
            // object rather than a new one.
            DTMFunctionsSchema.StandardFunction stdFunction = new DTMFunctionsSchema.StandardFunction();
            stdFunction.name =          localDTMFunc1.label;
            stdFunction.help =          localDTMFunc1.help;
            stdFunction.Status =        localDTMFunc1.Status;

            stdFunction.ApplicationId = new ApplicationId();
            stdFunction.ApplicationId.applicationId = ApplicationId.applicationIdEnum.fdtConfiguration;

            this.AddFunction(stdFunction, typeof(ctrl_NIBoard));
            #endregion
        }
		/// <summary>
		/// The base environment setup must succeed first; if it returns false, nothing below runs.
		/// Builds the communication stack, then loads channels into the server manager.
		/// </summary>
		protected override bool OnEnvironment()
		{
			bool hr = base.OnEnvironment();
			if(!hr) return false;
			NIBoardDTMPersistentBag bag = (NIBoardDTMPersistentBag)PersistentBag;

			// Only the first device type of the first DtmDeviceTypes entry is used, and its bus
			// categories go to every channel created below.
			DtmDeviceTypes deviceTypes = (DtmDeviceTypes)DtmInfo.DtmInfo.DtmDeviceTypes[0];
			FDTDataTypesSchema.DtmDeviceType deviceType = (FDTDataTypesSchema.DtmDeviceType)deviceTypes.DtmDeviceType[0];
			bool multiChannels = false;
			// This board is passed as the type manager. NIServerManager later casts it to
			// IDtmParameter when notifying the container and to CommunicationBoard when opening
			// the port dialog.
			IController serverManager = new NIServerManager("NIServerManager", this, multiChannels);
			IController boardController = new NIBoardController("NIBoardController");

            // A failed scan is traced, and setup goes on with whatever BoardChannels holds.
            try
            {
                ((NIBoardController)boardController).ScanFBUSInterfaces();
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, ex);
            }

			// PDSanningTimeOut_sec is converted from seconds to milliseconds only when positive:
			// 30 becomes 30000, while 0 or a negative value is passed through unchanged.
			if(bag.PDSanningTimeOut_sec > 0)
			{
				boardController.PrepareCommunicationTimeOut = bag.PDSanningTimeOut_sec * 1000;//convert to miliseconds
			}
			else
			{
				boardController.PrepareCommunicationTimeOut = bag.PDSanningTimeOut_sec;
			}
			// The manager and both of its sides are then registered in m_commUnits.
			m_CommunicationManager = new CommunicationManager(serverManager, boardController);
			((IList)m_commUnits).Add(m_CommunicationManager);
			((IList)m_commUnits).Add(m_CommunicationManager.ClientSide);
			((IList)m_commUnits).Add(m_CommunicationManager.ServerSide);

			// An empty channel list in the bag marks a fresh board. One channel is created per
			// discovered interface, named "NI_" plus the interface name and sharing the base
			// TaskPool. Its bag is recorded, so the next load takes the other branch.
			if (bag.NIChannels.Count == 0) //New created
			{
				//Create a channel for each board interface the boardController has discovered.
				foreach(InterfaceDevice boardInterface in (boardController as NIBoardController).BoardChannels)
				{
					NIChannel channel = new NIChannel("NI_" + boardInterface.interfaceName, deviceType.BusCategories, base.TaskPool);
                    
					channel.BeginEdit();
					channel.BoardInterface = boardInterface;
					channel.EndEdit();
                    //Add to server manager
					((IList)((NIServerManager)serverManager).FdtChannels).Add(channel);
					//Add to persistent bag
					bag.NIChannels.Add(channel.PersistentBag);
				}
			}
			else //Load Stored channels
			{
				// Stored channels are rebuilt from their bags and matched to a discovered
				// interface by device id. If the lookup yields null, the channel has no
				// BoardInterface, and NIServerManager.DoUserPrepare later asks the user how to
				// handle it.
				foreach(NIChannelPersistentBag chBag in bag.NIChannels)
				{
					InterfaceDevice fbusInterface = null;
					fbusInterface = (boardController as NIBoardController).BoardChannels.GetByDeviceId(chBag.BoardInterfaceDeviceID);
					
					NIChannel channel = null;
					// A channel with DedicatedRequestPool gets its own TaskPool, built from
					// MaxSimultaneousRequests; every other channel shares the board's pool.
					if (chBag.DedicatedRequestPool)
					{
						channel = new NIChannel(chBag, deviceType.BusCategories, new TaskPool(chBag.MaxSimultaneousRequests, true));
					}
					else
					{
						channel = new NIChannel(chBag, deviceType.BusCategories, base.TaskPool);
					}

					channel.BeginEdit(true);
					channel.BoardInterface = fbusInterface;
					channel.EndEdit();
                    
					((IList)((NIServerManager)serverManager).FdtChannels).Add(channel);
				}
			}
			return hr;
		}
		/// <summary>
		/// Applies the same seconds-to-milliseconds rule as OnEnvironment to the client side before
		/// the base call, so 5 becomes 5000. The base therefore sees the current
		/// PDSanningTimeOut_sec value.
		/// </summary>
		protected override bool OnSetCommunication(Jigfdt.Fdt100.IFdtCommunication communication)
		{
			IController manager = base.CommunicationManager.ClientSide;
			int pd_timeout = (PersistentBag as NIBoardDTMPersistentBag).PDSanningTimeOut_sec;
			if(pd_timeout > 0)
			{
				manager.PrepareCommunicationTimeOut = pd_timeout * 1000;//convert to miliseconds
			}
			else
			{
				manager.PrepareCommunicationTimeOut = pd_timeout;
			}
			bool hr = base.OnSetCommunication(communication);
			return hr;
		}
		protected override bool OnPrepareToReleaseCommunication()
		{
			bool hr = base.OnPrepareToReleaseCommunication();
			return hr;
		}
		protected override bool OnReleaseCommunication()
		{
			bool hr = base.OnReleaseCommunication();
			return hr;
		}

        #endregion


        #region IDispose Implementation
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion

        #region Events Handlers 
		/// <summary>
		/// Maps state names to container events. Configured raises OnFunctionChanged,
		/// CommunicationSet reports offline unless the previous state was Configured, and Online
		/// reports online. Other states are ignored, and any exception, including a failed cast of
		/// a container without IDtmEvents, is traced rather than thrown.
		/// </summary>
		private void StateManager_StateChanged(object sender, StateChangedEventArgs args)
		{
			try
			{
				switch (args.State)
				{
					case ("Configured"):
						((IDtmEvents)FdtContainer).OnFunctionChanged(SystemTag);
						break;
 					case ("CommunicationSet"):
						if (args.OldState != "Configured"){
						((IDtmEvents)FdtContainer).OnOnlineStateChanged(SystemTag, false);
						}
						break;
					case ("Online"):
						((IDtmEvents)FdtContainer).OnOnlineStateChanged(SystemTag, true);
						break;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLineIf (generalTraceSwitch.TraceError, e);
			}
		}
		#endregion
	}

    /// <summary>
    /// All licensing behaviour comes from DeathEndLicenseProvider; this subclass adds only a
    /// constructor.
    /// </summary>
    [ComVisible(false)]
    class LicProvider : DeathEndLicenseProvider
    {
        public LicProvider(): base() {}
    }
}
