/*
 * Carries the object-management protocol over a TransporterClient connection named by the given
 * id. Each outgoing call builds a request message and waits for its paired response through
 * ExecuteSynchroneousRequest. It then returns the part of the response the caller needs. Calls
 * started by the other side arrive in HandleRequest, which hands method invocations, releases and
 * disposes to the callback IGenericInvocation and answers with the matching response. The load
 * methods also write the resolved root path back into the loading info the caller passed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Cynorix.ClrExtension.Common.Messages;
using Cynorix.ClrExtension.Common.ObjectManagement.Interfaces;
using Cynorix.ClrExtension.Common.Transporters;


namespace Cynorix.ClrExtension.Common.Proxy
{
    internal class ObjectManagerServiceChannel:TransporterClient,ISurrogateManager,IGenericInvocation
    {

        private readonly IGenericInvocation _callback;

        public ObjectManagerServiceChannel(string id, IGenericInvocation callback)
            : base(id)
        {
            _callback = callback;
        }

        /// <summary>
        /// The three IGenericInvocation members are implemented explicitly, so they are reachable
        /// only through that interface; each blocks until its paired response arrives.
        /// </summary>
        void IGenericInvocation.InvokeDispose(ObjectReference target)
        {
            var request = new DisposeRequest() { Target = target };
            ExecuteSynchroneousRequest<DisposeRequest, DisposeResponse>(request);
        }

        void IGenericInvocation.Release(ObjectReference target, Int32 referenceCount)
        {
            var request = new ReleaseRequest() { Target = target, ReferenceCount = referenceCount };
            ExecuteSynchroneousRequest<ReleaseRequest, ReleaseResponse>(request);
        }

        InvokeResult IGenericInvocation.InvokeMethod(ObjectReference target, MethodReference method, IEnumerable<ParameterCarrier> parameterCarriers)
        {
            var request = new InvokeMethodRequest(target, method, parameterCarriers);
            return ExecuteSynchroneousRequest<InvokeMethodRequest, InvokeMethodResponse>(request).InvokeResult;
        }
        

        public void Initialize(SurrogateConfiguration surrogateConfiguration)
        {
            var request = new InitializeRequest() { SurrogateConfiguration = surrogateConfiguration };
            ExecuteSynchroneousRequest<InitializeRequest, InitializeResponse>(request);
        }
     
        /// <summary>
        /// LoadDtm and LoadDtmUi send the calling thread's UI culture name along, while the info
        /// builder and static function loads send none.
        /// </summary>
        public ObjectReference LoadDtm(DtmObjectLoadingInfo objectLoadingInfo)
        {
            var request = new LoadDtmRequest() 
            { 
                LoadingInfo = objectLoadingInfo,
                UiCulture = Thread.CurrentThread.CurrentUICulture.Name
            };

            var response = ExecuteSynchroneousRequest<LoadDtmRequest, LoadDtmResponse>(request);

            // Overwrites the caller's DtmRootPath with the path the other side resolved, so the
            // passed object changes as a side effect of loading.
            objectLoadingInfo.DtmRootPath = response.ResolvedDtmRootPath;
            return response.DtmReference;
        }

        public ObjectReference LoadDtmUi(DtmObjectLoadingInfo objectLoadingInfo)
        {
            var request = new LoadDtmUiRequest()
            {
                LoadingInfo = objectLoadingInfo,
                UiCulture = Thread.CurrentThread.CurrentUICulture.Name
            };

            var response = ExecuteSynchroneousRequest<LoadDtmUiRequest, LoadDtmUiResponse>(request);

                
            objectLoadingInfo.DtmRootPath = response.ResolvedDtmRootPath;
            return response.DtmUiReference;
        }

        public ObjectReference LoadDtmInfoBuilder(DtmObjectLoadingInfo objectLoadingInfo)
        {
            var request = new LoadDtmInfoBuilderRequest() 
            { 
                LoadingInfo = objectLoadingInfo 
            };

            var response = ExecuteSynchroneousRequest<LoadDtmInfoBuilderRequest, LoadDtmInfoBuilderResponse>(request);

                
            objectLoadingInfo.DtmRootPath = response.ResolvedDtmRootPath;
            return response.DtmInfoReference;
        }

        public ObjectReference LoadStaticFunction(DtmObjectLoadingInfo objectLoadingInfo)
        {
            var request = new LoadStaticFunctionRequest()
            {
                LoadingInfo = objectLoadingInfo,
            };

            var response = ExecuteSynchroneousRequest<LoadStaticFunctionRequest, LoadStaticFunctionResponse>(request);
            
            objectLoadingInfo.DtmRootPath = response.ResolvedDtmRootPath;
            return response.StaticFunctionReference;
        }



        public IntPtr CreateClientWindow(ObjectReference dtmUiFunctionRef)
        {
            var request = new CreateClientWindowRequest { DtmUiFunction = dtmUiFunctionRef };
            var response = ExecuteSynchroneousRequest<CreateClientWindowRequest, CreateClientWindowResponse>(request);
            // The handle travels as a number in the response and is wrapped back into an IntPtr
            // here.
            return new IntPtr(response.WindowHandle);
        }

        public void CloseClientWindow(ObjectReference dtmUiFunctionRef)
        {
            var request = new CloseClientWindowRequest { DtmUiFunction = dtmUiFunctionRef };
            ExecuteSynchroneousRequest<CloseClientWindowRequest, CloseClientWindowResponse>(request);
        }

        public void ChangeCulture(CultureInfo culture)
        {
            // Only the culture name crosses the connection; a null culture fails here with a
            // NullReferenceException before anything is sent.
            var request = new ChangeCultureRequest { CultureName = culture.Name };
            ExecuteSynchroneousRequest<ChangeCultureRequest, ChangeCultureResponse>(request);
        }

        /// <summary>
        /// Handles requests initiated by the other side, testing the message type in the order
        /// invoke, release, dispose; the first match answers.
        /// </summary>
        protected override TransporterResponse HandleRequest(TransporterRequest request)
        {
            var invokeMethodRequest = request as InvokeMethodRequest;
            if (invokeMethodRequest != null)
            {
                // The callback's result is passed back unchanged inside the response, including
                // whatever it reports for a failed call.
                InvokeResult invokeResult = _callback.InvokeMethod(invokeMethodRequest.Target, invokeMethodRequest.Method, invokeMethodRequest.ParameterCarriers);
                return new InvokeMethodResponse
                {
                    InvokeResult = invokeResult
                };
            }

            var releaseRequest = request as ReleaseRequest;
            if (releaseRequest != null)
            {
                _callback.Release(releaseRequest.Target, releaseRequest.ReferenceCount);
                return new ReleaseResponse();
            }
			
		    var disposeRequest = request as DisposeRequest;
            if (disposeRequest != null)
            {
                 _callback.InvokeDispose(disposeRequest.Target);
                 return new DisposeResponse();
            }


            // Any other request type is rejected, so a new incoming message kind needs its own
            // branch above.
            throw new NotSupportedException();


        }

    }
}
