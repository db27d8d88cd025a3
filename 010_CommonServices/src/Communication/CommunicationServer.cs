/*
 * Receives communication requests, wraps each in a task and queues it either on the session the
 * request names or on the session manager's shared request pool. The task is given
 * RequestDispatcher, RequestResponse and RequestTimedOut as its callbacks. RequestDispatcher finds
 * a public method named "Do" plus the request name on the runtime type by reflection and invokes
 * it. RequestResponse then passes the result to DoUserResponse, which a subclass must override.
 * Request and response states, errors and timeouts are all written back into the one
 * ITransactionContext, which is the shared state carried from acceptance through dispatch,
 * response and timeout handling.
 */
using System;
using System.Collections.Generic;

namespace CommonServices.Communication
{
    /// <summary>
    /// Very Basic Server Class
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class CommunicationServer : CommunicationUnit, IServer, IController
    {
        /// <summary>
        /// Session controller created on both constructor paths; it supplies the session lookup
        /// used by AcceptCommunicationRequest and Abort and the pool used for requests that need no
        /// session.
        /// </summary>
        private ISessionController m_SessionManager;

        /// <summary>
        /// Uses a plain CommunicationUnit.Entity rather than a ServerEntity, with no id or pool
        /// size, so the one-argument constructor and the base class supply those.
        /// </summary>
        public CommunicationServer() :
            this((object)(new CommunicationUnit.Entity()))
        {

        }

        /// <summary>
        /// Builds a ServerEntity and a new TaskPool sized by maxAsynchronousTasks; that single pool
        /// is then given to both the base unit and the session manager.
        /// </summary>
        public CommunicationServer(string id,int maxAsynchronousTasks) :
            this((object)(new CommunicationServer.ServerEntity()), id, maxAsynchronousTasks)
        {
        }

        protected CommunicationServer(object entity)
            : base(entity)
        {
            // m_TaskPool is the inherited field, so base(entity) must already have set it before
            // the session manager is built from it.
            m_SessionManager = new SessionManager(m_TaskPool);
        }

        protected CommunicationServer(object entity, string id, int maxAsynchronousTasks) :
            this(entity, id, new TaskPool(maxAsynchronousTasks,true))
        {
        }

        protected CommunicationServer(object entity, string id,TaskPool taskPool) : 
                base(entity, id, taskPool)
        {
            // The base unit and the session manager share the same pool instance passed in.
            m_SessionManager = new SessionManager(taskPool);
        }
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Passes straight through to the session manager, so setting it replaces the pool that
        /// AcceptCommunicationRequest uses for requests that do not require a session.
        /// </summary>
        public TaskPool RequestPool
        {
            get
            {
                return (m_SessionManager.RequestPool);
            }
            set
            {
                m_SessionManager.RequestPool = value;
            }
        }

        /// <summary>
        /// This property will reflect a 
        /// new request pool  by the Session Manager only 
        /// when the server manipulate the pool.
        /// Otherwise the server can ignore Request pool changes
        /// since it is communicating only with 
        /// session controller 
        /// </summary>
        public event EventHandler RequestPoolChanged
        {
            add
            {

                // Handlers are attached to the session manager's own event, so the sender they
                // receive is whatever the session manager passes, not this server.
                m_SessionManager.RequestPoolChanged += value;
            }
            remove
            {
                m_SessionManager.RequestPoolChanged -= value;
            }
        }

        /// <summary>
        /// Called by RequestResponse to deliver the response. The base version throws, so any
        /// subclass whose requests reach the response step must override it.
        /// </summary>
        protected virtual void DoUserResponse(ITransactionContext transaction)
        {
            throw new System.NotImplementedException(
                "DoUserRequestResponse must be override to post the response to proper function of the recipient!"
              );
        }

        
        #region Events

        /// <summary>
        /// Backing delegate for RequestRecieved, updated without locks by the accessors below.
        /// </summary>
        private RequestEventHandler m_EventRequestRecieved;

        /// <summary>
        /// Raised when request is recieved by 
        /// server.Associate a method  to HandleRequestRecieved to receive the event 
        ///  To detach associated events
        /// </summary>
        public event RequestEventHandler RequestRecieved
        {
            add
            {
                // Lock-free add: combine onto a snapshot and publish it with CompareExchange. If
                // another thread changed the field in the meantime, the returned value differs
                // from the snapshot and the loop retries on that newer value.
                RequestEventHandler handler = m_EventRequestRecieved;
                RequestEventHandler priorHandler;
                do
                {
                    priorHandler = handler;
                    RequestEventHandler combinedHandler = (RequestEventHandler)Delegate.Combine(priorHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<RequestEventHandler>(ref m_EventRequestRecieved, combinedHandler, priorHandler);
                } while (handler != priorHandler);
            }
            remove
            {
                // Same retry loop as add, using Delegate.Remove; removing a handler that is not in
                // the list leaves the delegate unchanged.
                RequestEventHandler handler = m_EventRequestRecieved ;
                RequestEventHandler priorHandler;
                do
                {
                    priorHandler = handler;
                    RequestEventHandler removedHandler = (RequestEventHandler)Delegate.Remove(priorHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<RequestEventHandler>(ref m_EventRequestRecieved, removedHandler, priorHandler);
                } while (handler != priorHandler);
            }
        }

        private RequestEventHandler m_EventRequestResponsed;
        /// <summary>
        /// raised before to send request response to entity. Associate a method to HandleSessionRequestResponse to
        /// receive the event 
        ///  To detach associated events
        /// </summary>
        public event RequestEventHandler RequestResponsed
        {
            add
            {
                // Same lock-free combine-and-retry pattern as RequestRecieved.
                RequestEventHandler handler = m_EventRequestResponsed;
                RequestEventHandler priorHandler;
                do
                {
                    priorHandler = handler;
                    RequestEventHandler combinedHandler = (RequestEventHandler)Delegate.Combine(priorHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<RequestEventHandler>(ref m_EventRequestResponsed, combinedHandler, priorHandler);
                } while (handler != priorHandler);
            }
            remove
            {
                // Same lock-free remove-and-retry pattern as RequestRecieved.
                RequestEventHandler handler = m_EventRequestResponsed;
                RequestEventHandler priorHandler;
                do
                {
                    priorHandler = handler;
                    RequestEventHandler removedHandler = (RequestEventHandler)Delegate.Remove(priorHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<RequestEventHandler>(ref m_EventRequestResponsed, removedHandler, priorHandler);
                } while (handler != priorHandler);
            }
        }


        private void FireRequestRecieved(RequestEventArgs e)
        {
            // Copying to a local means a concurrent remove that empties the field between the null
            // check and the call cannot cause a null invocation.
            RequestEventHandler evt = m_EventRequestRecieved;
            if (evt != null)
            {
                evt(this, e);
            }
        }

        private void FireRequestResponsed(RequestEventArgs e)
        {
            RequestEventHandler evt = m_EventRequestResponsed;
            if (evt != null)
            {
                evt(this, e);
            }
        }
        #endregion

        #region Request Methods

        /// <summary>
        /// Runs one request and advances RequestState. Starting or an unset state becomes Started
        /// before the call, and Started becomes Succeed after it. Any failure sets Failed and
        /// RequestError and is rethrown wrapped.
        /// </summary>
        protected virtual void RequestDispatcher(object reqParam)
        {
            ITransactionContext transInfo = null;
            
            try
            {
                //Get current session info 
                transInfo = (ITransactionContext)reqParam;
                string requestname = transInfo.Request.RequestName;

                // For request name "Login" this looks up DoLogin(ITransactionContext). GetMethod
                // with a type array searches public methods only, so a subclass adds a request
                // kind by declaring such a public method.
                System.Reflection.MethodInfo methodToCall = this.GetType().GetMethod("Do" + requestname, 
                                new Type [] { typeof(ITransactionContext)});

                if (methodToCall == null)
                {
                    throw new NotSupportedException("Communication request '" + requestname + "' is not implemented!");
                }

                // default(RequestStateEnum) is the enum's zero value, so a context whose state was
                // never set is treated like Starting.
                if (transInfo.RequestState == RequestStateEnum.Starting || transInfo.RequestState == default(RequestStateEnum))
                {
                    transInfo.RequestState = RequestStateEnum.Started;
                }

                methodToCall.Invoke(this, new object[] { transInfo });

                // A handler that set WaitingForExternalEvent may return without a response; in any
                // other state a missing response counts as a failure.
                if (transInfo.Response == null && transInfo.RequestState != RequestStateEnum.WaitingForExternalEvent)
                {
                    throw new Exception("Response not prepared!");
                }

                // Only Started is promoted. A state the handler set itself, such as
                // WaitingForExternalEvent, is kept.
                if (transInfo.RequestState == RequestStateEnum.Started)
                {
                    transInfo.RequestState = RequestStateEnum.Succeed;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (System.Reflection.TargetInvocationException tex)
            {
                // Invoke wraps exceptions thrown by the handler in TargetInvocationException. An
                // abort raised inside the handler is reset and raised again on the current thread
                // with its original state, so callers see a direct abort rather than a request
                // failure.
                if (tex.InnerException is System.Threading.ThreadAbortException)
                {
                    object abortreason = ((System.Threading.ThreadAbortException)tex.InnerException).ExceptionState;

                    System.Threading.Thread.ResetAbort();

                    System.Threading.Thread.CurrentThread.Abort(abortreason);
                }
                else
                {
                    // Records the handler's own exception, not the reflection wrapper, before
                    // rethrowing.
                    transInfo.RequestState = RequestStateEnum.Failed;
                    transInfo.RequestError = tex.InnerException;
                    throw new Exception("Request Error",tex.InnerException);
                }

            }
            catch (Exception rEx)
            { 
                // Also covers the unknown-request and missing-response errors thrown above,
                // marking the context Failed before rethrowing wrapped.
                transInfo.RequestState  = RequestStateEnum.Failed;
                transInfo.RequestError = rEx;
                throw new Exception("Request Dispatcher Error", rEx);                     
            }

        }

        #endregion

        #region Response Methods

        /// <summary>
        /// Tracks delivery in ResponseState: Started before DoUserResponse, Succeed after it, and
        /// Failed with ResponseError if it throws. A request left WaitingForExternalEvent gets no
        /// response here, and its ResponseState is left as it was.
        /// </summary>
        protected virtual void RequestResponse(object stateInfo)
        {
      
            ITransactionContext transInfo = null;

            try
            {
                transInfo = ((ITransactionContext)stateInfo);
                         
                if (transInfo.RequestState != RequestStateEnum.WaitingForExternalEvent)
                {
                    transInfo.ResponseState  = RequestStateEnum.Started;
                    DoUserResponse(transInfo);
                    transInfo.ResponseState  = RequestStateEnum.Succeed;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception resEx)
            {
                transInfo.ResponseState = RequestStateEnum.Failed;
                transInfo.ResponseError  = resEx;
               
                throw new Exception("Response Error", resEx);
            }
        }

        /// <summary>
        /// Hook called by RequestTimedOut after the context has been marked; the base version does
        /// nothing.
        /// </summary>
        protected virtual void DoUserTimedOut(ITransactionContext transaction)
        {
        }

        /// <summary>
        /// Uses the task to decide which phase timed out. A TimedOut task response state marks the
        /// response side; any other state marks the request side. Either way a new TimeOutException
        /// is stored.
        /// </summary>
        protected virtual void RequestTimedOut(ITask task)
        {
            ITransactionContext transInf = (ITransactionContext)task.TaskInfo;

            if (task.ResponseState== TaskResponseStateEnum.TimedOut)
            {
                transInf.ResponseError = new TimeOutException();
                transInf.ResponseState = RequestStateEnum.TimedOut;
            }
            else
            {
                transInf.RequestError = new TimeOutException();
                transInf.RequestState = RequestStateEnum.TimedOut;               
            }

            DoUserTimedOut(transInf);

        }
        #endregion

        #region IServer Members

        /// <summary>
        /// Very basic implementation of acquiring Request.Just call the implemented request handler
        /// </summary>
        /// <param name="trInfo"></param>
        void IServer.AcceptCommunicationRequest(ITransactionContext trInfo)
        {
            // The response is marked Pending before the task is built, and it stays Pending if
            // pooling is later rejected.
            trInfo.ResponseState = RequestStateEnum.Pending;

            // The task is keyed by the request's InvokeId, carries the context as its state, and
            // receives this server's dispatcher, response and timeout callbacks.
            Task newTask = new Task(trInfo.Request.InvokeId, this.RequestDispatcher,trInfo, true, (Object)this, this.RequestResponse,RequestTimedOut);

            // Request and response timeouts are copied from the context onto the task.
            newTask.TaskTimeOut = trInfo.RequestTimeOut;
            newTask.ResponseTimeOut = trInfo.ResponseTimeOut;

            // Only the concrete TransactionContext gets back-references to its task, server and
            // session; other ITransactionContext implementations are queued without them.
            if (trInfo is TransactionContext)
            {
                ((TransactionContext)trInfo).TaskInt = newTask;
            }

            ISessionController sessionMgr = ((IServer)this).SessionManager;

            //Find the referenced session Id
            string sessionRef = trInfo.Request.CommunicationSessionRef;

            // A null session is tolerated here and becomes an error only when the request requires
            // a session.
            ISession session = sessionMgr[sessionRef];

            if (trInfo is TransactionContext)
            {
                ((TransactionContext)trInfo).ServerInt = this;
                ((TransactionContext)trInfo).SessionInt = session;

                // A recipient already set on the context takes precedence over the session's
                // recipient.
                if (trInfo.Recipient == null && session != null)
                {
                    ((TransactionContext)trInfo).Recipient = ((ISession)session).Recipient;
                }
            }

            bool success = false;

            // Session-bound requests queue on their session; all others go to the shared request
            // pool.
            if (trInfo.SessionRequired)
            {
                if (session == null)
                {
                    throw new Exception(string.Format("Session {0} not found!", sessionRef));
                }

                success = session.PushRequest(newTask);
            }
            else
            {
                success = sessionMgr.RequestPool.AddTask(newTask);
            }

            // A rejected task raises an exception whose inner exception is the task's
            // UnhandledException; the context back-references set above stay in place.
            if (!success)
            {
                Exception ex = new Exception(
                    string.Format("Pooling {0}:{1}...FAILED",
                   trInfo.Request.RequestName, newTask.TaskId),newTask.UnhandledException);
                throw ex;
            }
        }


        //ASK TO CANCEL A TASK.IF IT IS EXECUTED THEN THE FUNCTION IS NOT SUCCESSFULL.
        bool IServer.Abort(IRequest request)
        {
            // Cancels by closing the whole session the request refers to, not just this one
            // request. The result reports whether closing removed tasks.
            bool taskRemoved = false;

            ISessionController sessionMgr = ((IServer)this).SessionManager;

            //Find the referenced session Id
            string sessionRef = request.CommunicationSessionRef;

            ISession session = sessionMgr[sessionRef];

            // Without a known session nothing is removed here. The
            // session is unregistered only if closing it removed its tasks.
            if (session == null)
            {
                return taskRemoved;
            }

            taskRemoved = session.Close(true);

            if (taskRemoved)
            {
                session.Controller.RemoveSession(session.SessionId);
            }

            return taskRemoved;
        }

        /// <summary>
        /// Null is rejected and every other protocol is reported as unsupported; the method is
        /// virtual so that subclasses can accept their own protocols.
        /// </summary>
        public virtual bool IsSupportedProtocol(object protocol)
        {
            if (protocol == null)
            {
                throw new System.ArgumentNullException("protocol");
            }


            return (false);
        }
        /// <summary>
        /// Server is using session manager to allocate a session to storre
        /// the request context.Session allocation is done when the request
        /// is recieved and released when it is responsed or
        /// timed out
        /// 
        /// This property return Session manager instance setted
        /// 
        /// </summary>
        ISessionController IServer.SessionManager
        {
            // Explicit interface member, so code in this class reaches it by casting this to
            // IServer, as the methods above do.
            get
            {
                return m_SessionManager;
            }
        }
        #endregion

        /// <summary>
        /// Entity type built by the id-and-pool-size constructor.
        /// </summary>
        public class ServerEntity : CommunicationUnit.Entity
        {
            //Serverr Description Formater
            public ServerEntity()
            {
                //Base constructor is the right choice
            }

            public override object Clone()
            {
                // The cast requires base.Clone to return a ServerEntity.
                ServerEntity server = (ServerEntity)base.Clone();
                return server;
            }
        }
    }
}
