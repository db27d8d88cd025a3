/*
 * Exposes a channel to FDT callers through the COM-visible FdtChannel, whose explicit interface
 * methods each trace entry and exit, delegate to a protected virtual On or Do hook, write any
 * exception to the type manager's trace switch and return false or an empty string instead of
 * throwing. Connect, disconnect and transaction hooks accept only a FdtTransaction frame and pass
 * it to the server's AcceptCommunicationRequest with SessionRequired set per request kind.
 * Sequence frames are parsed as XML and routed to the session named by their
 * communicationReference. Sub-topology calls fetch child DTMs from the container's IFdtTopology
 * and keep them in the LinkedTMContainer. Nearly every member reaches the type manager through
 * Parent, so the channel must have a FdtServerManager as parent before these calls are made.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;

using Jigfdt.Fdt100;
using CommonServices;
using CommonServices.Communication;
using CommonServices.Diagnostics;
using CommonServices.Xml;
using Fdt.DeviceTypes;
using Fdt.Xml;
using System.Runtime.InteropServices;
using Trace = System.Diagnostics.Trace;

namespace Fdt.Communication
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class FdtChannel : CommunicationServer, IFdtChannel, IFdtChannelSubTopology, IFdtCommunication, IFdtChannelScan
    {
        #region Member
        /// <summary>
        /// Children added through IFdtChannelSubTopology.OnAddChild; every constructor path creates
        /// it with this channel as owner, so it is never null.
        /// </summary>
        LinkedTMContainer m_LinkedTMs;
        /// <summary>
        /// Stays null when the channel is built through the parameterless or entity-only
        /// constructor; IsSupportedProtocol and OnGetSupportedProtocols then throw
        /// NullReferenceException, which the COM wrappers turn into false or an empty string.
        /// </summary>
        Xml.FDTDataTypesSchema.BusCategories m_BusCategories = null;
        #endregion Member
        #region Construction

        /// <summary>
        /// Uses a fresh FdtChannelEntity and sets neither tag nor bus categories.
        /// </summary>
        public FdtChannel()
            : this(new  FdtChannelEntity())
        {

        }

        public FdtChannel(string channelTag, Xml.FDTDataTypesSchema.BusCategories busCategories, TaskPool RequestTaskPool)
            : this(new FdtChannelEntity(), channelTag, busCategories, RequestTaskPool)
        {

        }

        /// <summary>
        /// Same as the TaskPool overload, except that the pool is built from the two settings by
        /// the protected constructor below.
        /// </summary>
        public FdtChannel(string channelTag, Xml.FDTDataTypesSchema.BusCategories busCategories, int MaxRunningRequests, bool TaskPoolAutomatic)
            : this(new FdtChannelEntity(), channelTag, busCategories, MaxRunningRequests, TaskPoolAutomatic)
        {

        }

        /// <summary>
        /// Creates only the linked-object container; bus categories stay null.
        /// </summary>
        protected FdtChannel(object entity)
            : base(entity)
        {
            m_LinkedTMs = new LinkedTMContainer(this);
        }

        /// <summary>
        /// Stores the bus categories that every protocol check reads and passes tag and request
        /// pool to the server base.
        /// </summary>
        protected FdtChannel(object entity, string channelTag, Xml.FDTDataTypesSchema.BusCategories busCategories, TaskPool RequestTaskPool)
            : base(entity, channelTag, RequestTaskPool)
        {
            m_BusCategories = busCategories;
            m_LinkedTMs = new LinkedTMContainer(this);
        }

        /// <summary>
        /// Wraps MaxRunningRequests and TaskPoolAutomatic into a new TaskPool and continues with
        /// the TaskPool constructor.
        /// </summary>
        protected FdtChannel(object entity, string channelTag, Xml.FDTDataTypesSchema.BusCategories busCategories, int MaxRunningRequests, bool TaskPoolAutomatic)
            : this(entity, channelTag, busCategories, new TaskPool(MaxRunningRequests, TaskPoolAutomatic))
        {
           
        }
        #endregion Construction
        #region Properties
        /// <summary>
        /// The same container instance for the channel's whole life, marked bindable as a list.
        /// </summary>
        [Browsable(false)]
		[Bindable(true)]
		[ListBindable(true)]
		public  LinkedTMContainer LinkedObjects
        {
            get 
            {
                return m_LinkedTMs;
            }
        }

        /// <summary>
        /// Casts Parent on every read: InvalidCastException if the parent is some other type and
        /// NullReferenceException if there is none.
        /// </summary>
        [Browsable(false)]
		[Bindable(false)]
		[ListBindable(false)]
		public FdtTypeManager TypeManager
        {
            get
            {
                return ((Fdt.Communication.FdtServerManager)(Parent)).TypeManager;
            }
        }

        [Browsable(false)]
		[Bindable(false)]
		[ListBindable(false)]
		public Xml.FDTDataTypesSchema.BusCategories SupportedBusCategories
        {
            get
            {
                return m_BusCategories;
            }
        }

        [Browsable(false)]
		[Bindable(false)]
		[ListBindable(false)]
		public FdtServerManager FdtServerManager
        {
            get 
            {
                return (FdtServerManager)Parent;
            }
        }

        #endregion

        /// <summary>
        /// Does a plain substring search in the serialized bus categories XML, so any id that
        /// appears anywhere in that text counts, including inside a longer value; the search is
        /// case-sensitive, an empty id always matches (IndexOf returns 0) and a null id throws.
        /// </summary>
        public bool IsSupportedProtocol(string ProtocolId)
        {
            return SupportedBusCategories.GetXML(null).IndexOf(ProtocolId) >= 0;
        }
        #region IFdtChannelCheck
        /// <summary>
        /// Parses the frame with the FFH1 communication schema from TypeManager.SchemaPath,
        /// requires a SequenceStart element, finds the session by its communicationReference and
        /// returns that session's TransactionStart result; OnSequenceEnd and OnSequenceBegin follow
        /// the same steps for their own element and session call.
        /// </summary>
        protected virtual bool OnSequenceStart(string fieldbusFrame)
        {
            bool returnValue = false; 
            Xml.FdtFFH1CommunicationSchema.FDT fdt = (Xml.FdtFFH1CommunicationSchema.FDT)XmlSettingsBase.CreateObject(fieldbusFrame, typeof(Xml.FdtFFH1CommunicationSchema.FDT), TypeManager.SchemaPath);
            if (fdt.SequenceStart == null)
                throw new Exception(TypeManager.GetResourceString("WrongRequest") + "SequenceStart");

            ISession session = null;
            // The session manager indexer returns null for an unknown reference, which is turned
            // into the SessionNotFound error.
            session = ((IServer)this).SessionManager[fdt.SequenceStart.communicationReference];
            if (session == null)
                throw new Exception(TypeManager.GetResourceString("SessionNotFound"));

            returnValue = session.TransactionStart();

            return returnValue;
        }

        /// <summary>
        /// Same steps as OnSequenceStart, but requires SequenceEnd and calls TransactionEnd.
        /// </summary>
        protected virtual bool OnSequenceEnd(string fieldbusFrame)
        {
            bool returnValue = false; 
            Xml.FdtFFH1CommunicationSchema.FDT fdt = (Xml.FdtFFH1CommunicationSchema.FDT)XmlSettingsBase.CreateObject(fieldbusFrame, typeof(Xml.FdtFFH1CommunicationSchema.FDT), TypeManager.SchemaPath);
            if (fdt.SequenceEnd == null)
                throw new Exception(TypeManager.GetResourceString("WrongRequest") + "SequenceEnd");

            ISession session = null;
            session = ((IServer)this).SessionManager[fdt.SequenceEnd.communicationReference];
            if (session == null)
                throw new Exception(TypeManager.GetResourceString("SessionNotFound"));

            returnValue = session.TransactionEnd();

            return returnValue;
        }

        /// <summary>
        /// Same steps as OnSequenceStart, but requires SequenceBegin and calls TransactionBegin.
        /// </summary>
        protected virtual bool OnSequenceBegin(string fieldbusFrame)
        {
            bool returnValue = false; 
            Xml.FdtFFH1CommunicationSchema.FDT fdt = (Xml.FdtFFH1CommunicationSchema.FDT)XmlSettingsBase.CreateObject(fieldbusFrame, typeof(Xml.FdtFFH1CommunicationSchema.FDT), TypeManager.SchemaPath);
            if (fdt.SequenceBegin == null)
                throw new Exception(TypeManager.GetResourceString("WrongRequest") + "SequenceBegin");

            ISession session = null;
            session = ((IServer)this).SessionManager[fdt.SequenceBegin.communicationReference];
            if (session == null)
                throw new Exception(TypeManager.GetResourceString("SessionNotFound"));

            returnValue = session.TransactionBegin();

            return returnValue;
        }

        /// <summary>
        /// The protocol is checked before the frame type, so an unsupported protocol is reported
        /// even when the frame is also wrong.
        /// </summary>
        protected virtual bool OnConnectRequest(IFdtCommunicationEvents callBack, string invokeId, string protocolId, object fieldbusFrame)
        {
            FdtTransaction transaction = null;
            if (IsSupportedProtocol(protocolId))
            {
                if (fieldbusFrame is FdtTransaction)
                {
                    transaction = (FdtTransaction)fieldbusFrame;
                }
                else
                    throw new Exception(TypeManager.GetResourceString("FdtChanelFrameWrong"));
            }
            else
                throw new Exception(string.Format(TypeManager.GetResourceString("UnsupportedProtocol"), protocolId));

            // Cleared here and in OnDisconnectRequest, unlike ordinary transaction requests, which
            // require a session.
            transaction.SessionRequired = false;

            ((IServer)this).AcceptCommunicationRequest(transaction);

            // True means only that the request was handed to AcceptCommunicationRequest without an
            // exception.
            return true;
        }

        /// <summary>
        /// Unlike connect, no protocol check is made; only the frame type is tested.
        /// </summary>
        protected virtual bool OnDisconnectRequest(string invokeId, object fieldbusFrame)
        {
            FdtTransaction transaction = null;

            if (fieldbusFrame is FdtTransaction)
            {
                transaction = (FdtTransaction)fieldbusFrame;
            }
            else
                throw new Exception(TypeManager.GetResourceString("FdtChanelFrameWrong"));

            transaction.SessionRequired = false;

            ((IServer)this).AcceptCommunicationRequest(transaction);

            return true;
        }

        /// <summary>
        /// Only a FdtRequest frame is aborted through the server; any other frame raises
        /// NotImplementedException, which the Abort wrapper only traces.
        /// </summary>
        protected virtual void OnAbort(object fieldbusFrame)
        {
            FdtRequest request = null;
            if (fieldbusFrame is FdtRequest)
            {
                request = (FdtRequest)fieldbusFrame;
            }
            else
                throw new NotImplementedException("Abort NOT implemented!");

            ((IServer)this).Abort((IRequest)request);
        }

        /// <summary>
        /// Returns the same XML text that IsSupportedProtocol searches.
        /// </summary>
        protected virtual string OnGetSupportedProtocols()
        {
            return SupportedBusCategories.GetXML(null);
        }

        /// <summary>
        /// Marks every request as needing a session except those whose RequestName contains
        /// "FmsAbortRequest"; the test is a case-sensitive substring match, so a name such as
        /// "FmsAbortRequestEx" also runs without a session.
        /// </summary>
        protected virtual bool OnTransactionRequest(string invokeId, object fieldbusFrame)
        {
            FdtTransaction transaction = null;
            if (fieldbusFrame is FdtTransaction)
            {
                transaction = (FdtTransaction)fieldbusFrame;
            }
            else
                throw new Exception(TypeManager.GetResourceString("FdtChanelFrameWrong"));

           if(transaction.Request.RequestName.Contains("FmsAbortRequest"))
                transaction.SessionRequired = false;
           else
                transaction.SessionRequired = true;

            ((IServer)this).AcceptCommunicationRequest(transaction);

            return true;
        }

        #region IFdtCommunication Members

        /// <summary>
        /// Every IFdtCommunication wrapper has this shape: the result starts as false, any
        /// exception from the hook is only traced, and the finally block traces the value actually
        /// returned.
        /// </summary>
        bool IFdtCommunication.SequenceStart(string fieldbusFrame)
        {
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "IFdtCommunication.SequenceStart", "fieldbusFrame = {0}", fieldbusFrame);
            bool returnValue = false;

			try 
			{
                returnValue = OnSequenceStart(fieldbusFrame);
			}			
			catch(Exception ex)
			{
				// Swallowing the exception here means a COM caller sees only false, never the
				// error text.
				Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex);
			}
			finally
			{
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceVerbose, string.Format("Return value: {0}", returnValue));
				TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "IFdtCommunication.SequenceStart");
			}
            return returnValue;
        }

        bool IFdtCommunication.SequenceEnd(string fieldbusFrame)
        {
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "IFdtCommunication.SequenceEnd", "fieldbusFrame = {0}", fieldbusFrame);
            bool returnValue = false;

			try 
			{
                returnValue = OnSequenceEnd(fieldbusFrame);
			}			
			catch(Exception ex)
			{
				Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex );
			}
			finally
			{
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceVerbose, string.Format("Return value: {0}", returnValue));
				TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "IFdtCommunication.SequenceEnd");
			}
            return returnValue;
        }

        /// <summary>
        /// The string frame is passed on as an object; the hook's type test decides whether it is
        /// accepted.
        /// </summary>
        bool IFdtCommunication.ConnectRequest(IFdtCommunicationEvents callBack, string invokeId, string protocolId, string fieldbusFrame)
        {
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "IFdtCommunication.ConnectRequest", "callBack = {0}, invokeId = {1}, protocolId = {2}, fieldbusFrame = {3}", callBack, invokeId, protocolId, fieldbusFrame);
            bool returnValue = false;

			try 
			{
                returnValue = OnConnectRequest(callBack, invokeId, protocolId, fieldbusFrame);
			}			
			catch(Exception ex)
			{
				Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex );
			}
			finally
			{
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceVerbose, string.Format("Return value: {0}", returnValue));
				TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "IFdtCommunication.ConnectRequest");
			}
            return returnValue;
        }

        bool IFdtCommunication.SequenceBegin(string fieldbusFrame)
        {
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "IFdtCommunication.SequenceBegin", "fieldbusFrame = {0}", fieldbusFrame);
            bool returnValue = false;

			try 
			{
                returnValue = OnSequenceBegin(fieldbusFrame);
			}			
			catch(Exception ex)
			{
				Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex );
			}
			finally
			{
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceVerbose, string.Format("Return value: {0}", returnValue));
				TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "IFdtCommunication.SequenceBegin");
			}
            return returnValue;
        }

        bool IFdtCommunication.DisconnectRequest(string invokeId, string fieldbusFrame)
        {
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "IFdtCommunication.DisconnectRequest", "invokeId = {0}, fieldbusFrame = {1}", invokeId, fieldbusFrame);
            bool returnValue = false;

			try 
			{
                returnValue = OnDisconnectRequest(invokeId, fieldbusFrame);
			}			
			catch(Exception ex)
			{
				Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex );
			}
			finally
			{
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceVerbose, string.Format("Return value: {0}", returnValue));
				TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "IFdtCommunication.DisconnectRequest");
			}
            return returnValue;
        }

        /// <summary>
        /// Has no return value, so a failed abort shows up only in the trace output.
        /// </summary>
        void IFdtCommunication.Abort(string fieldbusFrame)
        {
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "IFdtCommunication.Abort", "fieldbusFrame = {0}", fieldbusFrame);

			try 
			{
                OnAbort(fieldbusFrame);
			}			
			catch(Exception ex)
			{
				Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex );
			}
			finally
			{
				TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "IFdtCommunication.Abort");
			}
        }

        /// <summary>
        /// Returns string.Empty when the bus categories cannot be serialized, for example when they
        /// are null.
        /// </summary>
        string IFdtCommunication.GetSupportedProtocols()
        {
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "IFdtCommunication.GetSupportedProtocols");
            string returnValue = string.Empty;

			try 
			{
                returnValue = OnGetSupportedProtocols();
			}			
			catch(Exception ex)
			{
				Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex );
			}
			finally
			{
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceVerbose, string.Format("Return value: {0}", returnValue));
				TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "IFdtCommunication.GetSupportedProtocols");
			}
            return returnValue;
        }

        /// <summary>
        /// The true or false result reflects only whether OnTransactionRequest handed the frame to
        /// the server.
        /// </summary>
        bool IFdtCommunication.TransactionRequest(string invokeId, string fieldbusFrame)
        {
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "IFdtCommunication.TransactionRequest", "invokeId = {0}, fieldbusFrame = {1}", invokeId, fieldbusFrame);
            bool returnValue = false;

			try 
			{
                returnValue = OnTransactionRequest(invokeId, fieldbusFrame);
			}			
			catch(Exception ex)
			{
				Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex );
			}
			finally
			{
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceVerbose, string.Format("Return value: {0}", returnValue));
				TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "IFdtCommunication.TransactionRequest");
			}
            return returnValue;
        }

        #endregion

        #endregion
        #region IFdtChannelSubTopology

        /// <summary>
        /// Runs on a task-pool thread as the procedure of the task built by OnScanRequest; the base
        /// version always throws.
        /// </summary>
        protected virtual void DoScanDevices(object reqInfo)
        {
            throw new NotImplementedException("ScanDeviceTopology request not implemented!");
        }

        /// <summary>
        /// Removes the child by system tag from the same container that OnAddChild fills.
        /// </summary>
        protected virtual void OnRemoveChild(string childsystemTag)
        {
            LinkedObjects.RemoveBySystemTag(childsystemTag);
        }

        /// <summary>
        /// The task is named by invokeId and also gets invokeId as its argument, so CancelAction
        /// can abort it by that id; it goes into the type manager's task pool, not the request pool
        /// given to the constructor.
        /// </summary>
        protected virtual bool OnScanRequest(string invokeId)
        {
            Task task = new Task(invokeId, new TaskProcedure(DoScanDevices), invokeId, true, this);
            task.TaskTimeOut = -1;
            return TypeManager.TaskPool.AddTask(task);
        }

        /// <summary>
        /// Wraps the DTM object in a ConfiguredDTM and tells it whether the container is a COM
        /// object.
        /// </summary>
        protected virtual LinkedTM OnAddChild(string systemTag, object handleLinkedObject)
        {
            ConfiguredDTM configuredDTM = new ConfiguredDTM(systemTag, handleLinkedObject, Marshal.IsComObject(TypeManager.FdtContainer));
            return configuredDTM;
        }

        /// <summary>
        /// Accepts the child only if it implements IDtmParameter and at least one of its declared
        /// bus categories passes IsSupportedProtocol after upper-casing; the first match ends the
        /// loop, and a child with no matching category returns false.
        /// </summary>
        protected virtual bool OnValidateAddChild(object handleLinkedObject)
        {
            bool returnValue = false;

            if (handleLinkedObject != null && handleLinkedObject is IDtmParameter)
            {
                string parameterXML = ((IDtmParameter)handleLinkedObject).GetParameters("FDT");

                // No schema path is given here, unlike the fieldbus frame parsing above.
                Xml.DTMParameterSchema.FDT parameters = (Xml.DTMParameterSchema.FDT)XmlSettingsBase.CreateObject(parameterXML, typeof(Xml.DTMParameterSchema.FDT), null);

                foreach (Xml.FDTDataTypesSchema.BusCategory bc in parameters.DtmDeviceType.BusCategories.BusCategory)
                {
                    if (IsSupportedProtocol(bc.busCategory.ToUpper()))
                    {
                        returnValue = true;
                        break;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// The base version allows every removal; derived classes can refuse one here.
        /// </summary>
        protected virtual bool OnValidateRemoveChild(LinkedTM linkedObject)
        {
            return true;
        }

        /// <summary>
        /// Removal errors, such as an unknown tag, are only traced.
        /// </summary>
        void IFdtChannelSubTopology.OnRemoveChild(string childsystemTag)
        {
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "OnRemoveChild");

            try
            {
                OnRemoveChild(childsystemTag);
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex);
            }
            finally
            {
                TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "OnRemoveChild");
            }

        }

        /// <summary>
        /// Returns the pool's AddTask result, or false if building or adding the task threw.
        /// </summary>
        bool IFdtChannelSubTopology.ScanRequest(string invokeId)
        {
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "ScanRequest");

            try
            {
                return OnScanRequest(invokeId);
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex);
            }
            finally
            {
                TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "ScanRequest");
            }
            return false;
        }

        /// <summary>
        /// Fetches the child DTM from the container by system tag, builds a LinkedTM through the
        /// OnAddChild hook, runs it through BeginEdit and EndEdit, adds it to LinkedObjects and
        /// then releases the DTM back to the container.
        /// </summary>
        void IFdtChannelSubTopology.OnAddChild(string childsystemTag)
        {
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "OnAddChild");

            try
            {
                IFdtTopology fdtTopology = null;
                object objectLinked = null;
                // An `is` test is used here, so a container without IFdtTopology reports the
                // FdtContainerIIDNotImplemented error rather than a cast error.
                if (TypeManager.FdtContainer is IFdtTopology)
                    fdtTopology = (IFdtTopology)TypeManager.FdtContainer;

                if (fdtTopology == null)
                    throw new Exception(string.Format(TypeManager.GetResourceString("FdtContainerIIDNotImplemented"), "IFdtTopology")); 

                objectLinked = fdtTopology.GetDtmForSystemTag(childsystemTag);

                if (objectLinked == null)
                    throw new Exception(string.Format(TypeManager.GetResourceString("GetXTMFailed"), childsystemTag));

                LinkedTM linkedTM = OnAddChild(childsystemTag, objectLinked);

                if (linkedTM == null)
                    throw new Exception(TypeManager.GetResourceString("AddingXTMTopologyFailed"));

                linkedTM.BeginEdit();

                linkedTM.EndEdit();

                ((IList)LinkedObjects).Add(linkedTM);

                // The release comes only after the linked object has been added to the list.
                fdtTopology.ReleaseDtmForSystemTag(childsystemTag);

            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex);
            }
            finally
            {
                TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "OnAddChild");
            }
        }

        /// <summary>
        /// Gets the child DTM, asks OnValidateAddChild and returns its answer; any error returns
        /// false.
        /// </summary>
        bool IFdtChannelSubTopology.ValidateAddChild(string childsystemTag)
        {
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "ValidateAddChild");
            object objectLinked = null;
            IFdtTopology fdtTopology = null; 
            try
            {
                // A direct cast, so a container without IFdtTopology throws InvalidCastException
                // here; the null check below catches only a missing container.
                fdtTopology = (IFdtTopology)TypeManager.FdtContainer;

                if (fdtTopology == null)
                    throw new Exception(string.Format(TypeManager.GetResourceString("FdtContainerIIDNotImplemented"), "IFdtTopology")); 

                objectLinked = fdtTopology.GetDtmForSystemTag(childsystemTag);

                if (objectLinked == null)
                    throw new Exception(string.Format(TypeManager.GetResourceString("GetXTMFailed"), childsystemTag));

                return OnValidateAddChild(objectLinked);
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex);
            }
            finally
            {
                // The DTM is released only if it was actually fetched, and this also happens when
                // the validation hook throws.
                if (objectLinked != null)
                    fdtTopology.ReleaseDtmForSystemTag(childsystemTag);

                TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "ValidateAddChild");
            }
            return false;
        }

        /// <summary>
        /// Finds the first linked object whose SystemTag equals the tag exactly and lets
        /// OnValidateRemoveChild decide; if none matches, the error is traced and false is
        /// returned.
        /// </summary>
        bool IFdtChannelSubTopology.ValidateRemoveChild(string childsystemTag)
        {
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "ValidateRemoveChild");

            try
            {
                LinkedTM configuredDTM = null;
                foreach (LinkedTM ctm in LinkedObjects)
                {
                    if (ctm.SystemTag == childsystemTag)
                    {
                        configuredDTM = ctm;
                        break;
                    }
                }

                if (configuredDTM == null)
                    throw new Exception(TypeManager.GetResourceString("SearchInternalTopologyFailed"));

                return OnValidateRemoveChild(configuredDTM);
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex);
            }
            finally
            {
                TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "ValidateRemoveChild");
            }
            return false;
        }
        #endregion
        #region IFdtChannelScan
        /// <summary>
        /// Aborts by invokeId in the same type manager pool that OnScanRequest uses; there is no
        /// try block, so exceptions reach the caller.
        /// </summary>
        bool IFdtChannelScan.CancelAction(string invokeId)
        {
            return TypeManager.TaskPool.AbortTask(invokeId, true);
        }

        /// <summary>
        /// Forwards only the invokeId to the sub-topology scan, so it gets that method's tracing
        /// and false on error.
        /// </summary>
        bool IFdtChannelScan.ScanRequest(string invokeId, string request)
        {
            return ((IFdtChannelSubTopology)this).ScanRequest(invokeId);
        }

        #endregion
        #region IFdtChannel Members
        /// <summary>
        /// The base channel has no parameters and returns an empty string.
        /// </summary>
        protected virtual string OnGetChannelParameters(string parameterPath, string protocolId)
        {
            return string.Empty; 
        }

        /// <summary>
        /// Sends an error message to the container as IDtmEvents and refuses the change; if the
        /// container lacks IDtmEvents, the cast throws and the wrapper still returns false.
        /// </summary>
        protected virtual bool OnSetChannelParameters(string parameterPath, string protocolId, string XmlDocument)
        {
            IDtmEvents mi_eventCallback = (IDtmEvents)TypeManager.FdtContainer;
            mi_eventCallback.OnErrorMessage(TypeManager.SystemTag, "SetChannelParameters not supported");
            return false; 
        }

        /// <summary>
        /// Joins the type manager's system tag and the channel Id with a slash, for example "Dtm1"
        /// and "Ch0" give "Dtm1/Ch0".
        /// </summary>
        protected virtual string OnGetChannelPath()
        {
            string channelPath =  TypeManager.SystemTag + "/" + ((IController)this).Id;
            return channelPath; 
        }

        /// <summary>
        /// An empty string means either that the hook returned one or that it threw.
        /// </summary>
        string IFdtChannel.GetChannelParameters(string parameterPath, string protocolId)
        {
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "GetChannelParameters");

            try
            {
                return OnGetChannelParameters(parameterPath, protocolId);

            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex);
            }
            finally
            {
                TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "GetChannelParameters");
            }

            return string.Empty; 
        }

        bool IFdtChannel.SetChannelParameters(string parameterPath, string protocolId, string XmlDocument)
        {
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "SetChannelParameters");

            try
            {
                return OnSetChannelParameters(parameterPath, protocolId, XmlDocument);

            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex);
            }
            finally
            {
                TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "SetChannelParameters");
            }

            // Reached only after an exception, and then it reports failure, like the other
            // wrappers.
            return false; 
        }

        /// <summary>
        /// Returns an empty string if building the path throws.
        /// </summary>
        string IFdtChannel.GetChannelPath()
        {
            TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "GetChannelPath");

            try
            {
                return OnGetChannelPath();
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(TypeManager.generalTraceSwitch.TraceError, ex);
            }
            finally
            {
                TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "GetChannelPath");
            }

            return string.Empty; 
        }

        #endregion

        /// <summary>
        /// Stores the context as the controller's communication partner before the base preparation
        /// runs.
        /// </summary>
        protected override void DoUserPrepare(object commCtx)
        {
            ((IController)this).CommunicationPartner = commCtx;
            base.DoUserPrepare(commCtx);
        }

        /// <summary>
        /// Waits until the type manager has finished going online, then force-closes every session
        /// before the base release.
        /// </summary>
        protected override void DoUserRelease(object commCtx)
        {
            // Blocks the release thread, polling every 100 ms, until the state leaves GoingOnline,
            // whether it ends as Online, CommunicationSet or any other state.
            if (TypeManager.StateManager.State == "GoingOnline")
            {
                while (TypeManager.StateManager.State == "GoingOnline")
                    System.Threading.Thread.Sleep(100);
            }

            ((IServer)this).SessionManager.CloseAllSessions(true, true);
            // The base release runs only after all sessions have been closed.
            base.DoUserRelease(commCtx);
        }

        /// <summary>
        /// The entity object that the default public constructors pass to the server base.
        /// </summary>
        public class FdtChannelEntity : ServerEntity 
        {
            public FdtChannelEntity()
                : base()
            {

            }

            /// <summary>
            /// The cast requires base.Clone to return a FdtChannelEntity; the class adds no fields
            /// of its own to copy.
            /// </summary>
            public override object Clone()
            {
                FdtChannelEntity request = (FdtChannelEntity)base.Clone();
                return request;
            }
		}
    }
}
