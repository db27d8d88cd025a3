namespace Fdt.Communication.H1
{
	using System;
	using System.Runtime.InteropServices;
	using Jigfdt.Fdt100;
	using CommonServices;
	using CommonServices.Communication;
	using CommonServices.Diagnostics;
	using Xml.FDTDataTypesSchema;
    using Xml.FdtFFH1CommunicationSchema;

	/// <summary>
	/// This class the H1 channel to maintain a communication session with the interface.
	/// </summary>
	[ComVisible(true)]
	public class H1Channel : FdtChannel
	{
		/// <summary>
		/// Constructor of the fdt h1 channel.
		/// </summary>
		public H1Channel()
            :base()
		{

		}


		public H1Channel(string channelTag, BusCategories busCategories, TaskPool RequestTaskPool)
			: base(channelTag, busCategories, RequestTaskPool)
		{
		}

		protected H1Channel(object entity, string channelTag, BusCategories busCategories, TaskPool RequestTaskPool)
			: base(entity, channelTag, busCategories, RequestTaskPool)
		{
		}
		#region response/request processing methods
		/// <summary>
		/// This Method is called if a user defined response has been configured. It
		/// formats the response data into an XML String, 
		/// </summary>
		/// <param name="transaction">
		/// Contains the FdtResponse and the FdtRequest object, having all 
		/// request data and response data inside.
		/// </param>
		protected override void DoUserResponse(ITransactionContext transaction)
		{
			// The response payload must be an FDT object; H1Response enforces this in its
			// constructor.
			FDT communicationResponse = (FDT)transaction.Response.ResponseData;
            string xml = string.Empty;
			if (transaction.RequestError == null)
			{
				try
				{
					// Serialization errors become a request error, so the host gets an error
					// response instead of an exception on this thread.
					xml = communicationResponse.GetXML(TypeManager.SchemaPath);
				}
				catch (Exception e)
				{
					transaction.RequestError = new Exception("Response xml is invalid. Probably there are inconsistent XML schemas!",
                        e);
				}
			}
			//Check if error has occured while processing the request.
			if (transaction.RequestError != null)
			{
				//Delete made changes from previous request
				((H1Response)transaction.Response).ResetResponseData();
				// ResetResponseData replaces the object, so the local reference has to be read
				// again; otherwise the error would be written into the discarded document.
				communicationResponse = (FDT)transaction.Response.ResponseData;
								
				// FMS errors are reported as FmsServiceError with their class and code, and every
				// other error as CommunicationError.
				if (transaction.RequestError is FmsException)
				{
					FmsException f = (FmsException)transaction.RequestError;
					communicationResponse.FmsServiceError = new Xml.FdtFFFmsSchema.FmsServiceError();
					communicationResponse.FmsServiceError.communicationReference = 
                        transaction.Session.SessionId;
					communicationResponse.FmsServiceError.CommonErrorType = new Xml.FdtFFFmsSchema.CommonErrorType();
					communicationResponse.FmsServiceError.CommonErrorType.ErrorInfo = new Xml.FdtFFFmsSchema.ErrorInfo();
					communicationResponse.FmsServiceError.CommonErrorType.ErrorInfo.errorClass = f.ErrorClass;
					communicationResponse.FmsServiceError.CommonErrorType.ErrorInfo.errorCode = f.ErrorCode;
					communicationResponse.FmsServiceError.CommonErrorType.ErrorInfo.additionalDescription = f.ExtendedInfo;
				}
				else
				{
					communicationResponse.CommunicationError = new CommunicationError();
                    if (transaction.RequestError is NotSupportedException)
                    {
                        communicationResponse.CommunicationError.communicationError = CommunicationError.communicationErrorEnum.notSupportedFeature;
                    }
                    else if (transaction.RequestError is TimeOutException)
                    {
                        communicationResponse.CommunicationError.communicationError = CommunicationError.communicationErrorEnum.timeout;
                    }
                    else
                    {
                        communicationResponse.CommunicationError.communicationError = CommunicationError.communicationErrorEnum.unknownError;
                    }
                    
					communicationResponse.CommunicationError.tag = ((IController)this).Id;
					communicationResponse.CommunicationError.descriptor = transaction.RequestError.Message;
				}
				//set unformatted xml
				xml = communicationResponse.GetXML(null);
			}
            // The routing depends on which response element has been filled in; after an error
            // reset none has, so errors always go to OnTransactionResponse.
            if (transaction.Response.ResponseName == "ConnectResponse")
            {
                ((IFdtCommunicationEvents)transaction.Recipient).OnConnectResponse(transaction.Response.InvokeId, xml);
            }
            else if (transaction.Response.ResponseName == "DisconnectResponse")
            {
                ((IFdtCommunicationEvents)transaction.Recipient).OnDisconnectResponse(transaction.Response.InvokeId, xml);
                // After a disconnect the channel gives up its COM reference to the host callback,
                // so this recipient must not be used again.
                object obj = transaction.Recipient;
                if (Marshal.IsComObject(obj))
                {
                    Marshal.ReleaseComObject(obj);
                }
            }
            else
            {
                ((IFdtCommunicationEvents)transaction.Recipient).OnTransactionResponse(transaction.Response.InvokeId, xml);
            }
		}

		/// <summary>
		/// Handles the creation of a session object and Response object sent from the
		/// device tool. 
		/// </summary>
		/// <param name="transaction">
		/// Contains the FdtResponse and the FdtRequest object, having Communication InitializationData for the Connect
		/// Request inside.
		/// </param>
		public virtual void DoConnectRequest(ITransactionContext transaction)
		{
			TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "DoConnectRequest");

            ISession session = null;
			//create session object
			try
			{
                // A connect without a callback object has nowhere to deliver its response, so it
                // fails early.
                if (transaction.Recipient == null)
                {
                    throw new ArgumentNullException("Transaction.Recipient", "Recipient can not be null!");
                }
                // In the CommunicationSet state a connect is refused.
                if (TypeManager.StateManager.State == "CommunicationSet")
                {
                    throw new Exception("ConnectRequest Error: Is NI Communication manager started?");
                }
                FDT communicationResponse = (FDT)transaction.Response.ResponseData;

                session = new H1Session((IFdtCommunicationEvents)transaction.Recipient);

                ((IServer)this).SessionManager.AddSession(session);
                communicationResponse.ConnectResponse = new ConnectResponse();
                // The new session's id is the communicationReference the host must quote in later
                // requests.
                communicationResponse.ConnectResponse.communicationReference = session.SessionId;
			}
			catch (Exception e)
			{
                // If the session was already created, it is closed and unregistered, so a failed
                // connect leaves no orphaned session in the manager.
                if (session != null)
                {
                    session.Close(true);
                    ((IServer)this).SessionManager.RemoveSession(session.SessionId);
                }

				throw new Exception("ConnectRequest Error", e);
			}
			finally
			{
				TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "DoConnectRequest");
			}
		}

		/// <summary>
		/// This method is called if the device register the disconnect method (DEVICE only).
		/// Also disconnect the comobject if count reaches zero and comobject is the host.
		/// </summary>
		/// <param name="transaction">
		/// Contains the FdtResponse and the FdtRequest object, having Communication
		/// CommunicationData for the Disconnect Request inside.
		/// </param>
		public virtual void DoDisconnectRequest(ITransactionContext transaction)
		{
			TraceUtils.FunctionBegins(TypeManager.generalTraceSwitch, "DoDisconnectRequest");
			try
			{
				// The response is cast before anything else, so a wrong payload type fails before
				// the session is closed.
				FDT communicationResponse = (FDT)transaction.Response.ResponseData;
                
				//Close the session.
                transaction.Session.Close(true);
                // The session id is read again after removal to fill in the response, so it must
                // still be readable after Close.
                transaction.Session.Controller.RemoveSession(transaction.Session.SessionId);

                //set response data object
				communicationResponse.DisconnectResponse = new DisconnectResponse();
				communicationResponse.DisconnectResponse.communicationReference = transaction.Session.SessionId;
			}
			finally
			{
				TraceUtils.FunctionEnd(TypeManager.generalTraceSwitch, "DoDisconnectRequest");
			}
		}
		#endregion


		#region handler for incoming messages
		/// <summary>
		/// This method is called if the host register the connect method (
		/// Host only). It is also used to connect the comobject if it is one way.
		/// </summary>
		/// <param name="invokeId">
		/// Transaction id.
		/// </param>
		/// <param name="fieldbusframe">
		/// The connect xml data.
		/// </param>
		protected override bool OnConnectRequest(IFdtCommunicationEvents callBack ,string invokeId, string protocolId, object fieldbusFrame)
		{
            // The host passes an XML string, while internal callers may pass a transaction that is
            // already built; any other type is rejected.
            object transaction = null;
            //create request response objects
            if (fieldbusFrame is string)
            {
                //create format object
                FDT communicationRequest = (FDT)CommonServices.Xml.XmlSettingsBase.CreateObject(
                    fieldbusFrame.ToString(), typeof(FDT), TypeManager.SchemaPath);

                H1Request request = new H1Request(invokeId, communicationRequest);
                // Only a connect keeps the host callback in the transaction; the transaction and
                // disconnect paths here pass null.
                transaction = new FdtTransaction(this, request, new H1Response(invokeId, null), callBack);
            }
            else if (fieldbusFrame is FdtTransaction)
            {
                transaction = (FdtTransaction)fieldbusFrame;
            }
            else
            {
                throw new ArgumentException("fieldbusframe must be a ITransactionContext type!", "fieldbusframe");
            }

            return base.OnConnectRequest(callBack ,invokeId, protocolId, transaction);
		}

		/// <summary>
		/// This Method is called if the host has registered the disconnect "method".
		/// Also disconnect the comobject if count reaches zero and comobject is the host.
		/// </summary>
		/// <param name="invokeId">
		/// Transaction id.
		/// </param>
		/// <param name="fieldbusframe">
		/// The disconnect request xml data.
		/// </param>
		protected override bool OnDisconnectRequest(string invokeId, object fieldbusFrame)
		{
            //create request response objects
            object transaction = null;
            if (fieldbusFrame is string)
            {
                //create format object
                FDT communicationRequest = (FDT)CommonServices.Xml.XmlSettingsBase.CreateObject(
                    fieldbusFrame.ToString(), typeof(FDT), TypeManager.SchemaPath);

                H1Request request = new H1Request(invokeId, communicationRequest);
                transaction = new FdtTransaction(this, request, new H1Response(invokeId, null), null);
            }
            else if (fieldbusFrame is FdtTransaction)
            {
                transaction = (FdtTransaction)fieldbusFrame;
            }
            else
            {
                throw new ArgumentException("fieldbusframe must be a ITransactionContext type!", "fieldbusframe");
            }

            return base.OnDisconnectRequest(invokeId, transaction);
		}
		/// <summary>
		/// This Method is called if the host want to abort 
		/// current transaction/communication request. It converts
		/// the communication request message to a queue message an
		/// put it into request queue. The channel thread takes it 
		/// and let the hostcommunication the manager process the
		/// request.
		/// </summary>
		/// <param name="fieldbusframe">
		/// The xml message passed from the host in request case.
		/// </param>
		protected override void OnAbort(object fieldbusFrame)
		{
            //create request response objects
            object transaction = null;
            if (fieldbusFrame is string)
            {
                //create format object
                FDT communicationRequest = (FDT)CommonServices.Xml.XmlSettingsBase.CreateObject(
                    fieldbusFrame.ToString(), typeof(FDT), TypeManager.SchemaPath);

                // An abort has no invokeId, so an empty id is used, and only the request is passed
                // on, not a whole transaction.
                H1Request request = new H1Request("", communicationRequest);
                transaction = request;
            }
            else if (fieldbusFrame is FdtRequest)
            {
                transaction = (FdtRequest)fieldbusFrame;
            }
            else
            {
                throw new ArgumentException("fieldbusframe must be a ITransactionContext type!", "fieldbusframe");
            }

            base.OnAbort(transaction);
            
		}

		/// <summary>
		/// This Method is called if the host want to send a communication request. It converts
		/// the communication request message to a queue message an put it into request queue. The
		/// channel thread takes it and let the tramsaction class process the
		/// request.
		/// </summary>
		/// <param name="invokeId">
		/// Transaction id.
		/// </param>
		/// <param name="fieldbusframe">
		/// The xml message passed from the host.
		/// </param>
		protected override bool OnTransactionRequest(string invokeId, object fieldbusFrame)
		{
            //create request response objects
            object transaction = null;
            if (fieldbusFrame is string)
            {
                //create format object
                FDT communicationRequest = (FDT)CommonServices.Xml.XmlSettingsBase.CreateObject(
                    fieldbusFrame.ToString(), typeof(FDT), TypeManager.SchemaPath);

                H1Request request = new H1Request(invokeId, communicationRequest);
                transaction = new FdtTransaction(this, request, new H1Response(invokeId, null), null);
            }
            else if (fieldbusFrame is FdtTransaction)
            {
                transaction = (FdtTransaction)fieldbusFrame;
            }
            else
            {
                throw new ArgumentException("fieldbusframe must be a ITransactionContext type!", "fieldbusframe");
            }
		  return base.OnTransactionRequest(invokeId, transaction);
		}

        /// <summary> 
        /// Essential method for retrieving the channel parameters passed from the Device Tool 
        /// Must be implemented for Host FDTCommunication classes
        /// </summary>
        protected override string OnGetChannelParameters(string parameterPath, string protocolId)
        {
            // Build channel parameters
            string channelParameters;
            
            // This returns an empty channel-parameter document with only its namespaces declared;
            // parameterPath and protocolId are not used.
            Xml.FdtFFChannelParameterSchema.FDT channelParameterSchema =
                new Xml.FdtFFChannelParameterSchema.FDT();
            // Unlike ResetResponseData, these namespace values have no x-schema: prefix, except
            // the appId binding.
            channelParameterSchema.AddNamespace("", "FdtFFChannelParameterSchema.xml");
            channelParameterSchema.AddNamespace("fdt", "FDTDataTypesSchema.xml");
            channelParameterSchema.AddNamespace("fftypes", "FdtFFDataTypesSchema.xml");
            channelParameterSchema.AddNamespace("appId" , "x-schema:FDTApplicationIdSchema.xml");
            channelParameters = channelParameterSchema.GetXML(TypeManager.SchemaPath);

            return channelParameters;
        }

		#endregion
	}
}
