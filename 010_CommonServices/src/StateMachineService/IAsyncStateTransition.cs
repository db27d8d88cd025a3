using System;
namespace CommonServices.StateMachineService
{
    /// <summary>
    /// Asynchronous State Transition descriptor. Used to return the status of submission of transition to State Machine Glider
      /// </summary>
    public interface IAsyncStateTransition
    {
        /// <summary>
        /// After Close the descriptor reports closed; the Wait methods block until that happens or
        /// the timeout passes.
        /// </summary>
        bool IsClosed { get; }
        bool Close();
        bool TerminateTransitionPath();
        bool HasControl { get; }
        string State { get; }
        string TargetState { get; set; }
        /// <summary>
        /// timeout is in milliseconds; false means the path did not finish in time. Read
        /// TransitionPathError afterwards for a failure.
        /// </summary>
        bool WaitTransitionPath(int timeout);
        Exception TransitionPathError { get; }
        bool WaitClose();
        bool WaitClose(int timeout);
    }
}
