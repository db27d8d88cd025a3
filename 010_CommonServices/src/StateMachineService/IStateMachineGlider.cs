using System.Collections.Specialized;

namespace CommonServices.StateMachineService
{
    /// <summary>
    /// Interface for State Machine collaborating to a  Project
    /// </summary>
    public interface IStateMachineGlider
    {
        /// <summary>
        /// operationname is the key for RemoveTransitionProcedure, so the same string must be used
        /// to remove the procedure.
        /// </summary>
        void AddTransitionProcedure(string operationname, StateTransitionHandler procedure);
        void RemoveTransitionProcedure(string operationname);
        /// <summary>
        /// Each string in transitionpath is one step. userdata travels with the request to the
        /// handlers.
        /// </summary>
        IAsyncStateTransition TransitionRequest(StringCollection transitionpath,object userdata);
        bool CloseTransition(IAsyncStateTransition transition);
        IAsyncStateTransition CurrentAsynchronousTransition { get; }
    }
    /// <summary>
    /// Handler of simple transition operation
    /// </summary>
    public delegate void StateTransitionHandler(StateTransitionArgs arg);
 
}
