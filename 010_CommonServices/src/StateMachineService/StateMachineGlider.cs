/*
 * Extends the state machine manager with asynchronous transitions along a path of operations, with
 * at most one transition current at a time. TransitionRequest creates or joins the current
 * AsyncTransition under a lock on this object, and CloseTransition releases it.
 * DoTransitionProcedure walks the operations of a path in order, wrapping each in BeginTransition
 * and EndTransition and calling any procedure registered for it through AddTransitionProcedure.
 * Every AsyncTransition created here shares the glider's task pool, which is limited to one
 * asynchronous task.
 */
using System;
using System.Collections.Specialized;
using System.Threading;

namespace CommonServices.StateMachineService
{
    /// <summary>
    /// State machine extension class implementing IStateMachineGlider
    /// </summary>
    public class StateMachineGlider : StateMachineManager, IStateMachineGlider
    {

        private TaskPool m_TaskPool;
        private AsyncTransition m_CurrentTransition;
        /// <summary>
        /// Maps an operation name to its StateTransitionHandler. The HybridDictionary indexer
        /// returns null for a missing key, which DoTransitionProcedure treats as having no
        /// procedure.
        /// </summary>
        private HybridDictionary m_TransProcs = new HybridDictionary();

        public StateMachineGlider()
            : base()
        {
            m_TaskPool = new TaskPool(1, true);
        }

        /// <summary>
        /// Runs each operation of args.TransitionPath in order. If a procedure throws, the
        /// exception propagates, and the finally block cancels the transition still open for that
        /// operation whenever IsInTransition reports one in progress.
        /// </summary>
        internal void DoTransitionProcedure(object state)
        {
            StateTransitionArgs args = (StateTransitionArgs)state;

            try
            {
                //do the transition

                //find if there is an asysnchronous proc
                foreach (string operation in args.TransitionPath)
                {

                    StateTransitionHandler t_TransProc = (StateTransitionHandler)m_TransProcs[operation];

                    //notify the transition is in progress and the operation being proc atm
                    BeginTransition(operation);

                    //found proc call it
                    if (t_TransProc != null)
                    {
                        t_TransProc(args);
                    }
                    //if proc return we assme that the transition should continue

                    EndTransition();
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (IsInTransition == true)
                {
                    CancelTransition();
                }
            }


        }


        /// <summary>
        /// Only operations the machine recognizes can get a procedure. HybridDictionary.Add throws
        /// ArgumentException if a procedure is already registered for the name, so to replace one,
        /// remove it first.
        /// </summary>
        public void AddTransitionProcedure(string operationname, StateTransitionHandler procedure)
        {

            if (IsValidOperation(operationname) == false)
            {
                throw new OperationNotFoundException(operationname);
            }

            m_TransProcs.Add(operationname, procedure);
        }

        public void RemoveTransitionProcedure(string operationname)
        {
            // Removing a name that has no procedure does nothing.
            m_TransProcs.Remove(operationname);
        }

        #region Interface methods

        /// <summary>
        /// Returns null when the request cannot be served. A null path throws ArgumentNullException
        /// and an empty path throws ArgumentException. All decisions are made under the lock, so
        /// two callers cannot both install a current transition.
        /// </summary>
        public IAsyncStateTransition TransitionRequest(StringCollection transitionpath, object userdata)
        {
            IAsyncStateTransition rev = null;

            if (transitionpath == null)
            {
                throw new ArgumentNullException("Transitionpath");
            }

            if (transitionpath.Count == 0)
            {
                throw new ArgumentException("Transition path is empty");
            }

            //lock sequncer
            lock (this)
            {
                // With a current transition: a call from its own initiating thread that the
                // transition accepts gets that same instance. Otherwise, if the last operation of
                // the new path leads to the current target state, the caller gets a new
                // AsyncTransition built from the current one. Otherwise the result is null.
                if (m_CurrentTransition != null)
                {

                    //be sure the call is not by the current transition
                    if (m_CurrentTransition.m_InitiatorThread == Thread.CurrentThread &&
                            (m_CurrentTransition.InitiateTransitionPath(transitionpath, userdata) == true))
                    {
                        rev = m_CurrentTransition;
                    }
                    else if (m_CurrentTransition.TargetState == ((IStateMachineManagerExt)this).GetFirstTargetStateByOperation(transitionpath[transitionpath.Count - 1]))
                    {
                        rev = new AsyncTransition(m_CurrentTransition);
                    }
                    else
                    {
                        rev = null;
                    }
                }
                else
                {
                    //sequncer not in blocking state is secured to request a new transition

                    //save transition context
                    m_CurrentTransition = new AsyncTransition(this, m_TaskPool);

                    //call the transition willl remember the sequncer which is waitng for it reply;
                    if (m_CurrentTransition.InitiateTransitionPath(transitionpath, userdata) == true)
                    {
                        rev = m_CurrentTransition;
                    }
                    else
                    {
                        // A rejected path must not remain as the current transition, or later
                        // requests would be judged against it.
                        m_CurrentTransition = null;
                        rev = null;
                    }

                }

            }


            return rev;

        }

        /// <summary>
        /// Only a transition that has control may close. Closing the current one terminates its
        /// path and frees the glider for a new request. A controlling transition that is not
        /// current still returns true, without any change.
        /// </summary>
        public bool CloseTransition(IAsyncStateTransition transition)
        {
            lock (this)
            {
                if (transition.HasControl == true)
                {

                    if (transition == m_CurrentTransition)
                    {
                        m_CurrentTransition.TerminateTransitionPath();
                        m_CurrentTransition = null;
                    }

                    return (true);
                }

                return (false);
            }

        }

        public IAsyncStateTransition CurrentAsynchronousTransition
        {
            get
            {
                if (m_CurrentTransition == null)
                {
                    return null;
                }

                // Callers receive a new AsyncTransition built from the current one, not the stored
                // instance.
                return (new AsyncTransition(m_CurrentTransition));

            }

        }
        #endregion
    }
}
