using System;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;


using DTMInformationSchema = Fdt.Xml.DTMInformationSchema;
using DTMParameterSchema = Fdt.Xml.DTMParameterSchema;
using FDTUserInformationSchema = Fdt.Xml.FDTUserInformationSchema;
using DTMFunctionCallSchema = Fdt.Xml.DTMFunctionCallSchema;
using DTMInitSchema = Fdt.Xml.DTMInitSchema;
using DTMSystemTagListSchema = Fdt.Xml.DTMSystemTagListSchema;
using Fdt.Xml.DTMFunctionsSchema;
using Fdt.Xml.FDTDataTypesSchema;
using Fdt.Communication;
using CommonServices.Communication;
using CommonServices.Enterprise.Data;
using CommonServices.Diagnostics;
using CommonServices.Xml;
using Jigfdt.Fdt100;

namespace Fdt.DeviceTypes
{
    // <summary>
    // This class defines an example DTM (device type manager).
    // </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class DTM : FdtTypeManager, IDtm, IDtmInformation, IDtmChannel, IDtmActiveXInformation, IFdtCommunicationEvents, IDtmParameter, IFdtEvents
    {
        #region Local Members

        // 
        // <summary>
        // Communication manager that implements a given protocol
        // </summary>
        protected CommonServices.Communication.IManager m_CommunicationManager;

        private DTMInformationSchema.FDT m_DtmInfo;
        private Fdt.Xml.DTMParameterSchema.FDT m_DtmParameters;

        #endregion

        #region Constructors

        // 
        // <summary>
        // Constructs a new instance of this class
        // </summary> 
        public DTM(Type SettingsType, Type PersistentBagType, int MaxRunningTasks, bool TaskPoolAutomatic)
            : base(SettingsType, PersistentBagType, MaxRunningTasks, TaskPoolAutomatic)
        {
            // Load device information from predefined XML file (embedded resource)
            m_DtmInfo = ConstructDTMInfo();

            // Prepare empty device parameter list
            m_DtmParameters = new DTMParameterSchema.FDT();

            // Associate XML element Namespaces
            m_DtmParameters.AddNamespace("", "x-schema:DTMParameterSchema.xml");
            // The default and "fdt" namespace prefixes are registered up front, so serialized
            // parameter sets carry the schema references the host expects.
            m_DtmParameters.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
        }

        #endregion

        #region Public Members
        // 
        // <summary>
        // Return DTM Descriptor in descriptive XML format
        // </summary>
        public virtual DTMInformationSchema.FDT DtmInfo
        {
            get {return m_DtmInfo; }
        }
        // 
        // <summary>
        // Return DTM parameters
        // </summary>
        public virtual DTMParameterSchema.FDT DtmParameters
        {
            get { return m_DtmParameters; }
        }
        // 
        // <summary>
        // Return Communication Controller
        // </summary>
        public  CommonServices.Communication.IManager CommunicationManager
        {
            get { return m_CommunicationManager; }

        }
        #endregion

        #region Protected Members
        //
        // Construct DTM's Type information, based on predefined XML document, that must be 
        // embedded into resource.  This is intended for simplicity.
        // It is expected that DTM implementors will provide more sophisticated
        // means of providing this information for global DTM sharing
        protected virtual DTMInformationSchema.FDT ConstructDTMInfo()
        {
            DTMInformationSchema.FDT info = null;
            Assembly DTMInfoAssembly = null;
            Stream xml = null;

            // Create Type information based on an XML file embedded in current resources
            // that match the current Type Manager instance
            try
            {
                // Locate embedded resource stream
                // and deserialize to structure
                Trace.WriteIf(generalTraceSwitch.TraceInfo, GetResourceString("Base:LoadingTMInfo"));
                // Resolve the resource name of the type information file
                Type type1;
                // Builds the manifest resource name. For example, "Info" becomes "Info.xml" and
                // then "<namespace of type1>.Info.xml".
                string TMInfo = GetResourceString("TMInfoFile", out type1);
                DTMInfoAssembly = type1.Assembly;
                if (!TMInfo.EndsWith(".xml"))
                    TMInfo = TMInfo + ".xml";
                TMInfo = type1.Namespace + "." + TMInfo;
                xml = DTMInfoAssembly.GetManifestResourceStream(TMInfo);

                // Load model type descriptor information from XML file
                StreamReader sr = new StreamReader(xml); string sXml = sr.ReadToEnd();
                Type t = typeof(DTMInformationSchema.FDT);
                info = (DTMInformationSchema.FDT)XmlSettingsBase.CreateObject(sXml, t, null);

                // A null result is only traced as a failure and returned; only an exception aborts
                // construction.
                if (info == null)
                    Trace.WriteLineIf(generalTraceSwitch.TraceInfo, GetResourceString("FAILED"));
                else
                    Trace.WriteLineIf(generalTraceSwitch.TraceInfo, GetResourceString("SUCCESS"));
            }
            // If predefined DTMInfo could not be constructed from resources
            // throw a fatal exception since DTM is useless w/o this
            catch (Exception ex)
            {
                Trace.WriteLineIf(generalTraceSwitch.TraceInfo, GetResourceString("FAILED"));
                string s = GetResourceString("Base:TMInfoNotFound");
                Exception errEx = new Exception(s, ex);
                Trace.WriteLineIf(generalTraceSwitch.TraceError, errEx);

                // The original exception is rethrown. The wrapped exception, which carries the
                // resource message, is only traced.
                throw ex;
            }
            finally
            {
                // The resource stream is closed whether or not deserialization succeeded.
                if (xml != null) xml.Close();
            }

            return info;
        }
        #endregion

        #region IDtmInformation Members
        #region IDtmInformation Methods
        string IDtmInformation.GetInformation()
        {
            TraceUtils.FunctionBegins(generalTraceSwitch, "IDtmInformation.GetInformation");
            try
            {
                // Serializes the device type description loaded at construction on every call.
                string sXML = DtmInfo.GetXML(SchemaPath);
                return sXML;
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, ex);
                // The failure is traced and rethrown wrapped, so the host sees an exception rather
                // than a value.
                throw new Exception("GetInformation Error", ex);
            }
            finally
            {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IDtmInformation.GetInformation");
            }
        }
        #endregion
        #endregion

        #region FdtTypeManager Overidables
        // <summary>
        // Called whenever the environment  is validated
        // This should complete the construction of internal member variables
        // based on information obtained from topology view
        // Overridables enable derived class specific functionality
        //  <RETURN>
        //      true if environment is good to go
        //  </RETURN>
        // </summary>
        protected override bool OnEnvironment()
        {
            return base.OnEnvironment();
        }

        // <summary>
        // Called from interface member 
        //  POST: Base class pDTMFunctions will be filled with suitable supported functions
        // </summary>
        protected virtual void OnGetFunctions(
            string operationState,
            Functions functions)
        {
        }
        // <summary>
        // Called from interface member 
        //  This should initialize member data if the initNewXML is valid
        //  and the create string is empty
        // </summary>
        protected virtual bool OnInitNew(string deviceType)
        {
            // Validate init, if the new device type matches one of the supported device types of the DTM
            // then the create is valid, return true

            bool bStatus = true;
            string xml = deviceType;
            DTMInitSchema.FDT initDevice = (DTMInitSchema.FDT)XmlSettingsBase.CreateObject(xml, typeof(DTMInitSchema.FDT), SchemaPath);

            // Validate the deviceType signature info.  For this kind of device creation
            // only one device type must be present in the init XML document
            if (initDevice.DtmDeviceType.Count == 1)
            {
                // Only an init document with exactly one device type is checked. With zero or
                // several entries the checks are skipped and creation is allowed.
                DtmDeviceType idt = (DtmDeviceType)initDevice.DtmDeviceType[0];

                // Get this type manager's device type information (this only supports one device type)
                DtmDeviceType dasDeviceType = null;

                // Only the first device type of the first group is compared. Both the manufacturer
                // and the device type id must match.
                if (this.DtmInfo.DtmInfo.DtmDeviceTypes.Count > 0)
                {
                    DTMInformationSchema.DtmDeviceTypes dts = (DTMInformationSchema.DtmDeviceTypes)this.DtmInfo.DtmInfo.DtmDeviceTypes[0];

                    if (dts.DtmDeviceType.Count > 0)
                        dasDeviceType = (DtmDeviceType)dts.DtmDeviceType[0];
                }

                // Check manufacturer and device type id
                if (idt.manufacturerId != dasDeviceType.manufacturerId) return false;
                if (idt.deviceTypeId != dasDeviceType.deviceTypeId) return false;

                // other wise the device can be created.
            }

            return bStatus;
        }

        // <summary>
        // Called from interface member
        // PRE: IDTM.PrepareToDelete was Queried
        //		IDTM.ReleaseCommunication was not called
        // </summary>
        protected virtual bool OnPrepareToDelete()
        {
            return true;
        }
        // <summary>
        // Called before release, defers to the base class
        // </summary>
        protected override void OnPrepareToRelease()
        {
            base.OnPrepareToRelease();
        }
        // <summary>
        // Called from interface member 
        // Called for Base class, after child is called
        //  RETURN true if preparation to release is successful
        // </summary>
        protected virtual bool OnPrepareToReleaseCommunication()
        {
            // With no communication manager there is nothing to prepare, so the result is true.
            bool bStatus = true;
            if (m_CommunicationManager != null)
                bStatus = m_CommunicationManager.PrepareToRelease();

            return bStatus;
        }
        // <summary>
        // Called from interface member in communication interface implementation
        //  RETURN true if release of communication is successful
        // </summary>
        protected virtual bool OnReleaseCommunication()
        {
            bool bStatus = true;

            return bStatus;
        }
        // <summary>
        // Called from interface member 
        // </summary>
        protected virtual bool OnSetCommunication(IFdtCommunication communication)
        {
            bool bStatus = true;

            // A communication manager must already exist before communication is set.
            if (m_CommunicationManager == null) 
                throw new Exception(GetResourceString("CommMgrNotInstantiated"));

            // The result of PrepareToWork decides whether SetCommunication completes or is
            // cancelled.
            bStatus = m_CommunicationManager.PrepareToWork(communication);

            return bStatus;
        }
        #endregion

        #region IDtm Members
        #region IDtm Methods
        bool IDtm.Config(string userInfo)
        {
            TraceUtils.FunctionBegins(generalTraceSwitch, "IDtm.Config");
            try
            {
                // Parsing the user information happens inside a transition, so a malformed
                // document cancels it and returns false.
                StateManager.BeginTransition("IDtm.Config");

                UserInfo = (FDTUserInformationSchema.FDT)XmlSettingsBase.CreateObject(userInfo, typeof(FDTUserInformationSchema.FDT), SchemaPath);

                StateManager.EndTransition();
                return true;
            }
            catch (Exception ex)
            {
                StateManager.CancelTransition();
                Trace.WriteLineIf(generalTraceSwitch.TraceError, ex);
            }
            finally
            {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IDtm.Config");
            }

            return false;
        }
        bool IDtm.Environment(string systemTag, IFdtContainer container)
        {
            TraceUtils.FunctionBegins(generalTraceSwitch, "IDtm.Environment");
            try
            {
                if (container == null)
                    return false;

                // A null container or an empty system tag is rejected without starting a
                // transition, so there is nothing to cancel.
                if (systemTag == null || systemTag.Length == 0)
                    return false;

                StateManager.BeginTransition("IDtm.Environment");

                this.SystemTag = systemTag;
                this.FdtContainer = container;

                // Fetch topology children so we can set the childrenDTMSystemTag member for 
                // each channel
                if (OnEnvironment())
                {
                    // Fetch topology view and populate the children cache of server device channels
                    // with any associated child device system tags 
                    try
                    {
                        // Children are added only when the container also offers a topology view.
                        // Any failure while listing them is traced and does not fail Environment.
                        if (this.FdtContainer is IFdtTopology)
                        {
                            IFdtTopology topologyView = (IFdtTopology)this.FdtContainer;
                            // NI FBUS chanels
                            FdtChannelContainer chanList = ((FdtServerManager)m_CommunicationManager.ServerSide).FdtChannels;

                            foreach (FdtChannel cc in chanList)
                            {
                                // Get all children for the given channel name
                                string topoResponse = topologyView.GetChildNodes(SystemTag, ((IFdtChannel)cc).GetChannelPath());

                                // Each channel's children are requested by this DTM's system tag
                                // and that channel's path, and each child tag is added to its
                                // channel.
                                DTMSystemTagListSchema.FDT childList = (DTMSystemTagListSchema.FDT)XmlSettingsBase.CreateObject(topoResponse, typeof(DTMSystemTagListSchema.FDT), SchemaPath);

                                foreach (DTMSystemTagListSchema.DtmSystemTag systemTag1 in childList.DtmChildList.DtmSystemTagList.DtmSystemTag)
                                {
                                    IFdtChannelSubTopology subTopology = cc;
                                    subTopology.OnAddChild(systemTag1.systemTag);
                                }
                            }
                        }
                    }

                    catch (Exception e)
                    {
                        Trace.WriteLineIf(generalTraceSwitch.TraceError, e);
                    }
                    StateManager.EndTransition();
                    return true;
                }

                // Reaching here means OnEnvironment refused. The throw routes to the catch, which
                // cancels the transition and returns false.
                throw new Exception(GetResourceString("EnvironmentFailed"));
            }
            catch (Exception ex)
            {
                StateManager.CancelTransition();
                Trace.WriteLineIf(generalTraceSwitch.TraceError, ex);
            }
            finally
            {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IDtm.Environment");
            }

            return false;
        }
        // <summary>
        // Return the functions supported in the given operation state
        // </summary>
        string IDtm.GetFunctions(string operationState)
        {
            TraceUtils.FunctionBegins(generalTraceSwitch, "IDtm.GetFunctions");
            try
            {
                // All four lists are emptied first, so the answer lists only what OnGetFunctions
                // adds for this operation state. Without this, entries from earlier calls would
                // pile up.
                SupportedFunctions.Functions.Function.Clear();
                SupportedFunctions.Functions.Functionss.Clear();
                SupportedFunctions.Functions.StandardFunction.Clear();
                SupportedFunctions.Functions.StandardFunctions.Clear();

                this.OnGetFunctions(operationState, SupportedFunctions.Functions);

                // Construct XML response from get function structure
                string sXML = SupportedFunctions.GetXML(SchemaPath);

                // Replace the text with the text necessary
                // to describe a boolean described as 
                // true = \"1\", false = \"0\" as specified in the FDT Schema
                sXML = sXML.Replace("\"true\"", "\"1\"");
                // Any quoted "true" or "false" in the document becomes "1" or "0". For example,
                // enabled="true" turns into enabled="1". This applies to every attribute value
                // equal to these words, not only boolean ones.
                sXML = sXML.Replace("\"false\"", "\"0\"");

                // return the functional response in a string;
                return (sXML);
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, ex);
                // On any failure the host still gets a well-formed document with an empty
                // Functions element rather than an exception.
                return "<?xml version=\"1.0\" ?><FDT xmlns=\"x-schema:DTMFunctionsSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\" xmlns:appId=\"x-schema:FDTApplicationIdSchema.xml\"><Functions label=\"Functions\" fdt:name=\"Functions\" help=\"LOUDER\"></Functions></FDT>";
            }
            finally
            {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IDtm.GetFunctions");
            }
        }
        bool IDtm.InitNew(string deviceType)
        {
            TraceUtils.FunctionBegins(generalTraceSwitch, "IDtm.InitNew");
            try
            {
                StateManager.BeginTransition("IDtm.InitNew");

                if (OnInitNew(deviceType))
                {
                    StateManager.EndTransition();
                    return true;
                }
                // A rejected device type is turned into an exception so that the catch cancels the
                // transition. The host only sees false.
                throw new Exception(GetResourceString("InitNewFailed!"));
            }
            catch (Exception e)
            {
                StateManager.CancelTransition();
                Trace.WriteLineIf(generalTraceSwitch.TraceError, e);
            }
            finally
            {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IDtm.InitNew");
            }

            return false;
        }
        bool IDtm.InvokeFunctionRequest(string invokeId, string functionCall)
        {
            TraceUtils.FunctionBegins(generalTraceSwitch, "IDtm.InvokeFunctionRequest");
            try
            {
                // Exceptions from the base implementation are traced and reported as false; they
                // never reach the host.
                return InvokeFunctionRequest(invokeId, functionCall);
            }
            catch (Exception e)
            {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, e);
                return false;
            }
            finally
            {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IDtm.InvokeFunctionRequest");
            }
        }
        bool IDtm.PrepareToDelete()
        {
            TraceUtils.FunctionBegins(generalTraceSwitch, "IDtm.PrepareToDelete");
            try
            {
                // A throwing delete hook is reported as false.
                return OnPrepareToDelete();
            }
            catch (Exception e)
            {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, e);
            }
            finally
            {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IDtm.PrepareToDelete");
            }

            return false;
        }
        bool IDtm.PrepareToRelease()
        {
            TraceUtils.FunctionBegins(generalTraceSwitch, "IDtm.PrepareToRelease");
            try
            {
                // Do not allow this call unless the state machine is "fresh" e.g. no transitions
                // are currently invoked.
                string state = StateManager.CurrentTransition;

                // Release is refused while any transition is open. The resource text gets the name
                // of that transition.
                if (state != null)
                    throw new Exception(String.Format(GetResourceString("StateMachineBussy"), state));

                IDtmEvents container = (IDtmEvents)FdtContainer;

                OnPrepareToRelease();

                if (container != null)
                    container.OnPreparedToRelease(SystemTag);

                // The host is notified before its COM reference is released. Reversing the order
                // would call through a released object.
                if (Marshal.IsComObject(container))
                    Marshal.ReleaseComObject(container);
                return true;
            }
            catch (Exception e)
            {

                Trace.WriteLineIf(generalTraceSwitch.TraceError, e);
            }
            finally
            {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IDtm.PrepareToRelease");
            }
            return false;
        }
        bool IDtm.PrepareToReleaseCommunication()
        {
            bool result = true;

            TraceUtils.FunctionBegins(generalTraceSwitch, "IDtm.PrepareToReleaseCommunication");
            try
            {
				string state = StateManager.CurrentTransition;

                // If we are PrepareToRelease from the communication owner, we may be in a bad state
                // try and do it right.
                if (StateManager.State == "CommunicationSet")
                {
                    // This should be the DTM connect dlg.  This can not call OnPreparedToRelease since
                    // this will release the DTM creation dlg THAT is the current dialog.

                    // Notify host that communication will be released
                    IDtmEvents container = (IDtmEvents)FdtContainer;

                    // In "CommunicationSet" only the host is notified and
                    // OnPrepareToReleaseCommunication is not run. A failing notification is traced
                    // and the call still returns true.
                    try
                    {
                        container.OnPreparedToReleaseCommunication(SystemTag);
                    }
                    catch (Exception ex1)
                    {
                        Trace.WriteLineIf(generalTraceSwitch.TraceError, ex1);
                    }
                }
                else
                {
                    // Outside "CommunicationSet" the communication manager decides; if it has
                    // none, the result is true.
                    if (OnPrepareToReleaseCommunication())
                    {
                        Trace.WriteLineIf(generalTraceSwitch.TraceVerbose, GetResourceString("PrepRelComm") + GetResourceString("SUCCESS"));
                    }
                    else
                    {
                        throw new Exception(GetResourceString("PrepRelComm") + GetResourceString("FAILED"));
                    }
                }
            }
            catch (Exception e)
            {
                // Do not set up state machine since we are in the context of a mfc call, and all modes are not allowed
                Trace.WriteLineIf(generalTraceSwitch.TraceError, e);
                // No state transition is cancelled here, because this method never begins one.
                result = false;
            }
            finally
            {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IDtm.PrepareToReleaseCommunication");
            }

            return result;
        }

        bool IDtm.PrivateDialogEnabled(bool enabled)
        {
            TraceUtils.FunctionBegins(generalTraceSwitch, "IDtm.PrivateDialogEnabled", "enabled = {0}", enabled);
            // Since we are always private, just return success
            TraceUtils.FunctionEnd(generalTraceSwitch, "IDtm.PrivateDialogEnabled");
            // Always succeeds, whatever value is passed.
            return true;
        }
        bool IDtm.ReleaseCommunication()
        {
            TraceUtils.FunctionBegins(generalTraceSwitch, "IDtm.ReleaseCommunication");
            try
            {
                try
                {
                    StateManager.BeginTransition("IDtm.ReleaseCommunication");
                }
                catch (Exception transitionEx)
                {
                    Trace.WriteLineIf(generalTraceSwitch.TraceInfo, transitionEx);
                    // If the transition cannot begin, the call still reports success. Every path
                    // of ReleaseCommunication returns true.
                    return true;
                }

                // Unsubcribe state machine thread to events coming from communication controller thread
                m_CommunicationManager.CommunicationStateChanged -= new CommunicationStateChangedEventHandler(m_CommunicationManager_CommunicationStateChanged);

                // The handler is unsubscribed before the release step, so state events arriving
                // during release no longer drive the state machine.
                if (OnReleaseCommunication())
                {
                    FdtCommunication = null;
                    StateManager.EndTransition();

                    Trace.WriteLineIf(generalTraceSwitch.TraceVerbose, GetResourceString("RelComm") + GetResourceString("SUCCESS"));
                    return true;
                }
                else
                {
                    throw new Exception(GetResourceString("RelComm") + GetResourceString("FAILED"));
                }
            }
            catch (Exception ex)
            {
                StateManager.CancelTransition();
                Trace.WriteLineIf(generalTraceSwitch.TraceError, ex);
            }
            finally
            {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IDtm.ReleaseCommunication");
            }

            // ReleaseCommunication must not return false
            // Set state machine to whatever state it shall be (it is
            // used to enable user communication set dialog)
            return true;
        }
        bool IDtm.SetCommunication(IFdtCommunication communication)
        {
            TraceUtils.FunctionBegins(generalTraceSwitch, "IDtm.SetCommunication");
            try
            {
                try
                {
                    StateManager.BeginTransition("IDtm.SetCommunication");
                }
                catch (Exception transitionEx)
                {
                    Trace.WriteLineIf(generalTraceSwitch.TraceInfo, transitionEx);
                    // If a transition cannot begin, nothing is changed and the host gets false.
                    return false;
                }

                // The handler is subscribed before OnSetCommunication runs, so state changes
                // raised while the manager prepares to work already reach the state machine.
                FdtCommunication = communication;

                // Subscribe this state machine thread to events coming from communication controller
                // and set the state of the DTM
                m_CommunicationManager.CommunicationStateChanged += new CommunicationStateChangedEventHandler(this.m_CommunicationManager_CommunicationStateChanged);

                if (OnSetCommunication(communication))
                {
                    StateManager.EndTransition();

                    Trace.WriteLineIf(generalTraceSwitch.TraceVerbose, GetResourceString("SetComm") + GetResourceString("SUCCESS"));
                    return true;
                }
                else
                {
                    throw new Exception(GetResourceString("SetComm") + GetResourceString("FAILED"));
                }
            }
            catch (Exception ex)
            {
                // On failure the release hook runs before the transition is cancelled, undoing
                // work done by OnSetCommunication.
                this.OnReleaseCommunication();

                if (m_CommunicationManager != null)
                    m_CommunicationManager.CommunicationStateChanged -= new CommunicationStateChangedEventHandler(this.m_CommunicationManager_CommunicationStateChanged);
                FdtCommunication = null;

                StateManager.CancelTransition();
                Trace.WriteLineIf(generalTraceSwitch.TraceError, ex);
            }
            finally
            {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IDtm.SetCommunication");
            }
            return false;
        }
        bool IDtm.SetLanguage(int languageId)
        {
            TraceUtils.FunctionBegins(generalTraceSwitch, "IDtm.SetLanguage", "Object systemTag = {0}, languageId = {1}", SystemTag, languageId);
            try
            {
                string state = StateManager.State;

                // The language may change only in these three states and only when no transition
                // is open. Afterwards the host is told that the functions changed, since their
                // texts depend on the language.
                if (state == "Running" || state == "Configured" || state == "CommunicationSet")
                {
                    if ((StateManager.CurrentTransition == null))
                    {
                        this.Language = languageId;

                        // Commit the language change
                        IDtmEvents container = (IDtmEvents)FdtContainer;

                        container.OnFunctionChanged(SystemTag);

                        return true;
                    }
                }
                // Any other state ends here and returns false after tracing.
                throw new Exception("Not in allowed state!");

            }
            catch (Exception E)
            {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, E);
            }
            finally
            {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IDtm.SetLanguage");
            }

            return false;
        }
        #endregion
        #endregion

        #region IDtmChannel Members
        #region IDtmChannel Methods
        IFdtChannelCollection IDtmChannel.GetChannels()
        {
            TraceUtils.FunctionBegins(generalTraceSwitch, "IDtmChannel.GetChannels");
            try
            {
                // Returns the server side of the communication manager as the channel collection.
                // Any failure, such as a missing manager, yields null.
                IFdtChannelCollection cc = (FdtServerManager)m_CommunicationManager.ServerSide;

                return cc;
            }
            catch (Exception e)
            {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, e);
            }
            finally
            {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IDtmChannel.GetChannels");
            }

            return null;
        }
        #endregion
        #endregion

        #region IDtmParameter Members
        #region IDtmParameter Methods
        protected virtual void OnSetParameters(Fdt.Xml.DTMParameterSchema.FDT newParameters)
        {
        }
        protected virtual void OnGetParameters(DTMParameterSchema.FDT parameters)
        {
            FdtServerManager svr = (FdtServerManager)this.CommunicationManager.ServerSide;

            if (parameters.DtmDevice != null)
            {
                this.m_DtmParameters.DtmDevice = parameters.DtmDevice;
            }
            else
            {
                this.m_DtmParameters.DtmDevice = new DTMParameterSchema.DtmDevice();
                this.m_DtmParameters.DtmDevice.tag = "NI-FBUS-H1";
            }

            // A new ChannelReferences is made on each call, so references never accumulate across
            // calls.
            this.m_DtmParameters.DtmDevice.ChannelReferences = new ChannelReferences();

            // Enumerate channel references to this device
            foreach (FdtChannel cc in (DataComponentContainer)svr.FdtChannels)
            {
                ChannelReference cr = new ChannelReference();

                cr.idref = ((IController)cc).Id;
                this.m_DtmParameters.DtmDevice.ChannelReferences.ChannelReference.Add(cr);
            }
        }
        public bool SetParameters(string parameterPath, string FdtXmlDocument)
        {
            TraceUtils.FunctionBegins(generalTraceSwitch, "IDtmParameter.SetParameters");

            bool locked = false;
            try
            {
                // Parameters are accepted only outside the listed states. Blocked states and
                // observers both get false without an error message to the host.
                string state = this.StateManager.State;
                // DTM must not be functional to have changed parameters
                if (state == "Up" ||
                    state == "NewCreated" ||
                    state == "NewEnabled" ||
                    state == "ExistingCreated" ||
                    state == "Running" ||
                    state == "Destroyed" ||
                    state == "Zombie")
                    return false;

                // Observers cannot set parameters
                if (this.UserInfo.FDTUserInformation.userLevel == FDTUserInformationSchema.FDTUserInformation.userLevelEnum.observer)
                    return false;
 
                DTMParameterSchema.FDT newParameters = (DTMParameterSchema.FDT)XmlSettingsBase.CreateObject(FdtXmlDocument, typeof(DTMParameterSchema.FDT), null);
                // The data set is locked only after the XML has parsed, so a malformed document
                // never leaves it locked. The locked flag ensures only a lock actually taken is
                // released.
                FdtContainer.LockDataSet(SystemTag);
                locked = true;

                // The stored parameters are replaced only if OnSetParameters returns without
                // throwing. On an exception the old set is kept and the host gets an error
                // message.
                OnSetParameters(newParameters);

                // We are indeed now modified, so update our parameterlist
                this.m_DtmParameters = newParameters;

                return true;
            }
            catch (Exception E)
            {
				// Send the exception through the event logger
				((IDtmEvents)(object)FdtContainer).OnErrorMessage(SystemTag, E.Message);
				Trace.WriteLineIf(generalTraceSwitch.TraceError, E);
            }
            finally
            {
                if (locked)
                    FdtContainer.UnlockDataSet(SystemTag);

                TraceUtils.FunctionEnd(generalTraceSwitch, "IDtmParameter.SetParameters");
            }

            return false;
        }
        public string GetParameters(string parameterPath)
        {
            TraceUtils.FunctionBegins(generalTraceSwitch, "IDtmParameter.GetParameters");
            try
            {
                string fdt = null;

                string state = this.StateManager.State;

                // DTM must not be functional to fetch updated parameters
                if (state == "Up" ||
                    state == "NewCreated" ||
                    state == "NewEnabled" ||
                    state == "ExistingCreated" ||
                    state == "Running" ||
                    state == "Destroyed" ||
                    state == "Zombie")
                    return fdt;

                // Get the current device type as assigned by the DTM
                DTMInformationSchema.DtmDeviceTypes deviceTypes = (DTMInformationSchema.DtmDeviceTypes)this.DtmInfo.DtmInfo.DtmDeviceTypes[0];
                // Always stamps the first device type of the first group. An empty list throws,
                // which is caught, and the method then returns an empty string. A blocked state
                // instead returns null.
                this.m_DtmParameters.DtmDeviceType = (DtmDeviceType)deviceTypes.DtmDeviceType[0];

                // Preload method is executes (Must be after parameters are stamped with DeviceTypeInformation, since preload
                // method may access this member)
                this.DtmParameters.storageState = DTMParameterSchema.FDT.storageStateEnum.persistent;
                this.DtmParameters.dataSetState = DTMParameterSchema.FDT.dataSetStateEnum.@default;

                // When no device is present, a default device tag is set. Channel references are
                // rebuilt from the current channels on every call, so stale ones never remain.
                OnGetParameters(this.DtmParameters);

                // Serialize the parameter class as complient XML for the client
                // Return FDT object embedded in base class as XML string
                fdt = this.DtmParameters.GetXML(this.SchemaPath);

                // Replace the text with the text necessary
                // to describe a boolean described as 
                // true = \"1\", false = \"0\" as specified in the FDT Schema
                fdt = fdt.Replace("\"true\"", "\"1\"");
                // Same boolean rewrite as in GetFunctions. For example, a serialized "false" is
                // returned as "0".
                fdt = fdt.Replace("\"false\"", "\"0\"");
                
                
                return fdt;
            }
            catch (Exception E)
            {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, E);
            }
            finally
            {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IDtmParameter.GetParameters");
            }

            return string.Empty;
        }
        #endregion
        #endregion

        #region IDtmActiveXInformation Members
        #region IDtmActiveXInformation Methods
        string IDtmActiveXInformation.GetActiveXProgId(string functionCall)
        {
            DTMFunctionCallSchema.FDT function = (DTMFunctionCallSchema.FDT)XmlSettingsBase.CreateObject(functionCall, typeof(DTMFunctionCallSchema.FDT), SchemaPath);

            // The UI type is looked up by the function id's string form. A type with no attribute
            // of this kind, or with more than one, yields an empty string.
            Type type = (Type)m_UITypes[function.FDTFunctionCall.functionId.ToString()];

            Object[] attributes = type.GetCustomAttributes(typeof(ProgIdAttribute), false);

            if (attributes.Length == 1)
            {
                ProgIdAttribute progId = (ProgIdAttribute)attributes[0];

                return progId.Value;
            }
            else return string.Empty;
        }
        string IDtmActiveXInformation.GetActiveXGuid(string functionCall)
        {
            DTMFunctionCallSchema.FDT function = (DTMFunctionCallSchema.FDT)XmlSettingsBase.CreateObject(functionCall, typeof(DTMFunctionCallSchema.FDT), SchemaPath);

            Type type = (Type)m_UITypes[function.FDTFunctionCall.functionId.ToString()];

            // Same lookup as GetActiveXProgId, but reads the Guid attribute.
            Object[] attribtues = type.GetCustomAttributes(typeof(GuidAttribute), false);

            if (attribtues.Length == 1)
            {
                GuidAttribute guid = (GuidAttribute)attribtues[0];
                return guid.Value;
            }
            else return string.Empty;
        }
        #endregion
        #endregion

        #region IPersist[Stream/File/etc.] Members
        #region Persistence Overidables
        //
        // Called whenver DTM data must be interigated from embedded stream within
        // the host service.
        //
        protected override void OnInitNew()
        {
            try
            {
                StateManager.BeginTransition("IPersistStreamInit.InitNew");
                // Each persistence entry point runs inside its own transition. A failure cancels
                // it and rethrows to the host.
                base.OnInitNew();
                StateManager.EndTransition();
            }
            catch (Exception e)
            {
                StateManager.CancelTransition();
                throw e;
            }
        }
        protected override void OnLoad(Jigfdt.COMInterop.UCOMIPropertyBag pPropBag, Jigfdt.COMInterop.UCOMIErrorLog pErrorLog)
        {
            try
            {
                StateManager.BeginTransition("IPersistStreamInit.Load");
                // Property-bag load, wrapped in the same transition name as stream load.
                base.OnLoad(pPropBag, pErrorLog);
                StateManager.EndTransition();
            }
            catch (Exception e)
            {
                StateManager.CancelTransition();
                throw e;
            }
        }
        protected override void OnLoad(UCOMIStream pstm)
        {
            try
            {
                StateManager.BeginTransition("IPersistStreamInit.Load");
                base.OnLoad(pstm);
                StateManager.EndTransition();
            }
            catch (Exception e)
            {
                StateManager.CancelTransition();
                throw e;
            }
        }
        #endregion



        #endregion

        #region IFdtCommunicationEvents Members
        #region IFdtCommunicationEvents Overridables
        protected virtual void OnAbort(string communicationReference)
        {
        }
        protected virtual void OnDisconnectResponse(string invokeId, string response)
        {
        }
        protected virtual void OnConnectResponse(string invokeId, string response)
        {
        }
        protected virtual void OnTransactionResponse(string invokeId, string response)
        {
        }
        #endregion

        #region IFdtCommunicationEvents Methods
        void IFdtCommunicationEvents.OnAbort(string communicationReference)
        {
            TraceUtils.FunctionBegins(generalTraceSwitch, "IFdtCommunicationEvents.OnAbort");
            bool begun = false;
            try
            {
                // The transition is ended in finally even when the abort hook throws, so an abort
                // never leaves the state machine mid-transition.
                StateManager.BeginTransition("OnAbort");
                begun = true;
                OnAbort(communicationReference);
            }
            catch (Exception e)
            {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, e);
            }
            finally
            {
                if (begun)
                    StateManager.EndTransition();
                TraceUtils.FunctionEnd(generalTraceSwitch, "IFdtCommunicationEvents.OnAbort");
            }
        }
        void IFdtCommunicationEvents.OnDisconnectResponse(
            string invokeId,
            string response)
        {
            TraceUtils.FunctionBegins(generalTraceSwitch, "IFdtCommunicationEvents.OnDisconnectResponse");
            try
            {
                // Response callbacks run outside any transition. Exceptions from the hooks are
                // traced and never reach the caller.
                OnDisconnectResponse(invokeId, response);
            }
            catch (Exception e)
            {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, e);
            }
            finally
            {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IFdtCommunicationEvents.OnDisconnectResponse");
            }
        }
        void IFdtCommunicationEvents.OnConnectResponse(
            string invokeId,
            string response)
        {
            TraceUtils.FunctionBegins(generalTraceSwitch, "IFdtCommunicationEvents.OnConnectResponse");
            try
            {
                // Connect responses are only forwarded to the overridable hook.
                OnConnectResponse(invokeId, response);
            }
            catch (Exception e)
            {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, e);
            }
            finally
            {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IFdtCommunicationEvents.OnConnectResponse");
            }
        }
        void IFdtCommunicationEvents.OnTransactionResponse(
            string invokeId,
            string response)
        {
            TraceUtils.FunctionBegins(generalTraceSwitch, "IFdtCommunicationEvents.OnTransactionResponse");
            try
            {
                // Transaction responses are only forwarded to the overridable hook.
                OnTransactionResponse(invokeId, response);
            }
            catch (Exception e)
            {
                Trace.WriteLineIf(generalTraceSwitch.TraceError, e);
            }
            finally
            {
                TraceUtils.FunctionEnd(generalTraceSwitch, "IFdtCommunicationEvents.OnTransactionResponse");
            }
        }
        #endregion
        #endregion

        #region IFdtEvents Members
        // <summary>
        // Notification that the data set provided by the OnAddDataSet is locked
        // </summary>
        public void OnLockDataSet(string systemTag, string userName)
        {
        }
        // <summary>
        // Called on parameter change, since parameter was updated
        // </summary>
        public void OnParameterChanged(string systemTag, string parameter)
        {
        }
        // <summary>
        // Notification of unlocking of data set
        //  RETURN true if unlock judged to be valid
        // </summary>
        public bool OnUnlockDataSet(string systemTag, string userName)
        {
            // DTM's always validate unlocks
            return true;
        }
        // <summary>
        // Called on child parameter change
        // </summary>
        public void OnChildParameterChanged(string systemTag)
        {
        }
        #endregion

        #region Communication Callback Handlers
        private void m_CommunicationManager_CommunicationStateChanged(IController sender, CommonServices.Communication.CommunicationStateEventArgs e)
        {
            switch (e.TargetState)
            {
                case CommunicationStatesEnum.OnlinePending:
                    // Hack to make us online (all events are generated)
                    while (StateManager.IsInTransition) ;

                    // Busy-waits until no transition is open, then steps ConnectRequest through at
                    // once and leaves ConnectResponse open. The Online case closes that open
                    // transition, so these calls must stay in this order.
                    this.StateManager.BeginTransition("ConnectRequest");
                    // we will block here...
                    this.StateManager.EndTransition();

                    this.StateManager.BeginTransition("ConnectResponse");
                    break;

                case CommunicationStatesEnum.Online:
                    // Closes the ConnectResponse transition that was left open in the OnlinePending
                    // case, landing the state machine in "Online".
                    this.StateManager.EndTransition("Online");
                    break;

                case CommunicationStatesEnum.OfflinePending:
                    // At runtime, if the controller is in the running state, then
                    // this controller has begun disconnecting without a disconnect request
                    // which must be an abort or link failure
                    if (e.PreviousState == CommunicationStatesEnum.Online)
                    {
                        // Hack to make us offline (all events are generated)
                        while (StateManager.IsInTransition) ;

                        // Only a drop from Online takes this path, the same way the OnlinePending
                        // case does. DisconnectResponse stays open until the Offline or
                        // Uncertain case ends it in "CommunicationSet".
                        this.StateManager.BeginTransition("DisconnectRequest");
                        // we will block here...
                        this.StateManager.EndTransition();

                        this.StateManager.BeginTransition("DisconnectResponse");
                    }
                    // else
                    // do nothing, the OfflinePending, Offline state machine pair will
                    // take us back to the correct don't know/configured
                    break;

                case CommunicationStatesEnum.Offline:
                case CommunicationStatesEnum.Uncertain:
                    // Offline and Uncertain both end the open transition in "CommunicationSet"
                    // before the host is notified, so the host sees the settled state.
                    this.StateManager.EndTransition("CommunicationSet");

                    IDtmEvents container = (IDtmEvents)FdtContainer;

                    try
                    {
                        // An error message goes to the host only when the controller drops
                        // straight from OnlinePending. The manager's own error text is preferred over
                        // the fixed message when it is set.
                        if (e.PreviousState == CommunicationStatesEnum.OnlinePending)
                        {
                            // Notify the container of any failures that result from the controller
                            // being unable to connect to the intended device
                            string msg = "Could not connection to NI FBUS!";
                            if (this.CommunicationManager.Error != null)
                                msg = this.CommunicationManager.Error.Message;

                            container.OnErrorMessage(this.SystemTag,msg);
                        }

                        // After any disconnect or timeout the host is told that communication may
                        // be released. A failing host call is only traced, so the state change
                        // above stands.
                        container.OnPreparedToReleaseCommunication(SystemTag);
                    }
                    catch (Exception ex1)
                    {
                        Trace.WriteLineIf(generalTraceSwitch.TraceError, ex1);
                    }

                    break;


            }
           
        }
        #endregion
    }
}
