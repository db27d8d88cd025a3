/*
 * Covers StateMachineManager and StateMachineGlider loaded from a small XML machine. Machine wraps
 * the given transitions in a document with states Up and Online and operations Connect and
 * Disconnect. Transitions holds the valid pair Up by Connect to Online and Online by Disconnect to
 * Up. Tests walk one transition through Begin and End, check refusals and invalid definitions, and
 * run a two-step path on the glider.
 */
using System;
using System.Collections.Specialized;
using CommonServices;
using CommonServices.StateMachineService;
using Xunit;

namespace CommonServices.Tests
{
    public class StateMachineTests
    {
        /// <summary>
        /// Only the PossibleTransitions block varies, so a test can inject a transition that names
        /// an unknown state.
        /// </summary>
        private static string Machine(string transitions)
        {
            return "<StateMachine xmlns=\"x-schema:StateMachineSchema.xml\" Name=\"Dtm\">" +
                   "<PossibleStates><State Name=\"Up\"/><State Name=\"Online\"/></PossibleStates>" +
                   "<PossibleOperations><Operation Name=\"Connect\"/><Operation Name=\"Disconnect\"/></PossibleOperations>" +
                   "<PossibleTransitions>" + transitions + "</PossibleTransitions></StateMachine>";
        }

        private const string Transitions =
            "<Transition FromState=\"Up\" OperationName=\"Connect\" ToState=\"Online\"/>" +
            "<Transition FromState=\"Online\" OperationName=\"Disconnect\" ToState=\"Up\"/>";

        [Fact]
        public void TransitionMovesToItsTargetAndReportsTheChange()
        {
            var machine = new StateMachineManager();
            // LoadXml takes the definition and the starting state, here Up.
            machine.LoadXml(Machine(Transitions), "Up");
            StateChangedEventArgs change = null;
            machine.StateChanged += (sender, args) => change = args;

            // BeginTransition marks the machine as in transition, with Connect as current. State
            // changes only at EndTransition, which also clears CurrentTransition and raises
            // StateChanged with Up as the old state and Online as the new.
            machine.BeginTransition("Connect");
            Assert.True(machine.IsInTransition);
            Assert.Equal("Connect", machine.CurrentTransition);
            machine.EndTransition();

            Assert.Equal("Online", machine.State);
            Assert.Null(machine.CurrentTransition);
            Assert.Equal("Online", change.State);
            Assert.Equal("Up", change.OldState);
            // From Online, the first transition for Disconnect leads back to Up.
            Assert.Equal("Up", machine.GetFirstTargetStateByOperation("Disconnect"));
        }

        [Fact]
        public void OperationNotAllowedHereOrUnknownOrOverlappingIsRefused()
        {
            var machine = new StateMachineManager();
            machine.LoadXml(Machine(Transitions), "Up");

            // Disconnect is declared but has no transition from Up, so it is refused with
            // InvalidOperationException. Jump is not declared at all and raises
            // OperationNotFoundException instead.
            Assert.Throws<InvalidOperationException>(() => machine.BeginTransition("Disconnect"));
            Assert.Throws<OperationNotFoundException>(() => machine.BeginTransition("Jump"));
            machine.BeginTransition("Connect");
            // A second BeginTransition while Connect is open is refused, and so is ending it with
            // Up, which is not Connect's target.
            Assert.Throws<InvalidOperationException>(() => machine.BeginTransition("Connect"));
            Assert.Throws<InvalidOperationException>(() => machine.EndTransition("Up"));
            // CancelTransition drops the open transition and leaves the state at Up.
            machine.CancelTransition();

            Assert.Equal("Up", machine.State);
            Assert.False(machine.IsInTransition);
        }

        [Fact]
        public void MachineNamingUnknownStatesOrUnreadableIsInvalid()
        {
            var machine = new StateMachineManager();
            string unknownTarget = "<Transition FromState=\"Up\" OperationName=\"Connect\" ToState=\"Gone\"/>";

            // A transition to the undeclared state Gone, an undeclared initial state and truncated
            // XML are all reported as InvalidStateMachineException; after these failures the
            // machine is not initialized.
            Assert.Throws<InvalidStateMachineException>(() => machine.LoadXml(Machine(unknownTarget), "Up"));
            Assert.Throws<InvalidStateMachineException>(() => machine.LoadXml(Machine(Transitions), "Gone"));
            Assert.Throws<InvalidStateMachineException>(() => machine.LoadXml("<StateMachine", "Up"));
            Assert.False(machine.IsInitialized);
        }

        [Fact]
        public void GliderRunsTheTransitionPathOnItsPoolAndCancelsOnError()
        {
            var glider = new StateMachineGlider();
            glider.LoadXml(Machine(Transitions), "Up");
            // The procedure attached to Disconnect throws, so the second step of the path fails.
            glider.AddTransitionProcedure("Disconnect", args => { throw new InvalidOperationException("line lost"); });
            var path = new StringCollection();
            path.Add("Connect");
            path.Add("Disconnect");

            // TransitionRequest runs the path in the background and returns a handle;
            // WaitTransitionPath waits up to 5000 ms for it to finish.
            IAsyncStateTransition transition = glider.TransitionRequest(path, null);

            Assert.True(transition.WaitTransitionPath(5000));
            Assert.Equal("line lost", transition.TransitionPathError.Message);
            // Connect completed, so the state stays Online. The failed Disconnect leaves no
            // transition open, and its exception is kept as TransitionPathError.
            Assert.Equal("Online", glider.State);
            Assert.False(glider.IsInTransition);
            // Attaching a procedure to an undeclared operation is refused.
            Assert.Throws<OperationNotFoundException>(() => glider.AddTransitionProcedure("Jump", args => { }));
        }
    }
}
