/*
 * Drives CommunicationServer and CommunicationUnit directly through their interfaces. EchoServer
 * answers requests by name through its Do methods and signals two events that show whether a
 * transaction reached the user-response hook or the timeout hook. Tests hand it TransactionContext
 * objects and wait on those events before checking the request state, error, session and recipient
 * left on the transaction. A last test checks that a state-change handler throwing during
 * PrepareToWork does not leave the unit blocked.
 */
using System;
using System.Threading;
using CommonServices;
using CommonServices.Communication;
using Xunit;

namespace CommonServices.Tests
{
    public class CommunicationServerTests
    {
        private class EchoServer : CommunicationServer
        {
            /// <summary>
            /// Set when a transaction reaches DoUserResponse. Tests wait on it because the answer
            /// can arrive after AcceptCommunicationRequest has returned.
            /// </summary>
            public readonly ManualResetEvent Answered = new ManualResetEvent(false);
            public readonly ManualResetEvent TimedOut = new ManualResetEvent(false);

            public EchoServer() : base("echo", 2)
            {
            }

            /// <summary>
            /// Handles a request named Ping: the test's "x" comes back as "pong x" under the
            /// request's InvokeId.
            /// </summary>
            public void DoPing(ITransactionContext transaction)
            {
                transaction.Response = new Response(transaction.Request.InvokeId, "pong " + transaction.Request.RequestData);
            }

            /// <summary>
            /// Handles Slow by sleeping 5000 ms, far past the 100 ms timeout the timeout test sets,
            /// so that transaction has to time out instead of answering.
            /// </summary>
            public void DoSlow(ITransactionContext transaction)
            {
                Thread.Sleep(5000);
            }

            protected override void DoUserResponse(ITransactionContext transaction)
            {
                Answered.Set();
            }

            protected override void DoUserTimedOut(ITransactionContext transaction)
            {
                TimedOut.Set();
            }
        }

        private class SessionRequest : Request
        {
            /// <summary>
            /// Session id returned through CommunicationSessionRef, so the server can route the
            /// request to that session; the base request carries no data.
            /// </summary>
            private readonly string m_Session;

            public SessionRequest(string name, string session) : base(name, null)
            {
                m_Session = session;
            }

            public override string CommunicationSessionRef
            {
                get { return m_Session; }
            }
        }

        [Fact]
        public void RequestIsDispatchedToItsHandlerAndAnswered()
        {
            var server = new EchoServer();
            var transaction = new TransactionContext(server, new Request("Ping", "x"), null, null);

            ((IServer)server).AcceptCommunicationRequest(transaction);

            Assert.True(server.Answered.WaitOne(5000));
            // Besides the answer, the transaction is expected to record success, its server, and a
            // task whose id is the request name.
            Assert.Equal("pong x", transaction.Response.ResponseData);
            Assert.Equal(RequestStateEnum.Succeed, transaction.RequestState);
            Assert.Same(server, transaction.Server);
            Assert.Equal("Ping", transaction.Task.TaskId);
        }

        [Fact]
        public void SessionRequestGoesThroughItsSessionAndTakesItsRecipient()
        {
            var server = new EchoServer();
            object recipient = new object();
            // The session is registered with the server's session manager before the request names
            // it by id. With SessionRequired set, the transaction is expected to take that session
            // and the session's recipient object.
            ISession session = new Session(recipient, false);
            ((IServer)server).SessionManager.AddSession(session);
            var transaction = new TransactionContext(server, new SessionRequest("Ping", session.SessionId), null, null);
            transaction.SessionRequired = true;

            ((IServer)server).AcceptCommunicationRequest(transaction);

            Assert.True(server.Answered.WaitOne(5000));
            Assert.Same(session, transaction.Session);
            Assert.Same(recipient, transaction.Recipient);
            Assert.Equal(RequestStateEnum.Succeed, transaction.RequestState);
        }

        [Fact]
        public void UnknownRequestFailsAndIsStillAnswered()
        {
            var server = new EchoServer();
            // No handler exists for "Nothing", so the transaction is expected to fail with
            // NotSupportedException and still pass through DoUserResponse.
            var transaction = new TransactionContext(server, new Request("Nothing", null), null, null);

            ((IServer)server).AcceptCommunicationRequest(transaction);

            Assert.True(server.Answered.WaitOne(5000));
            Assert.Equal(RequestStateEnum.Failed, transaction.RequestState);
            Assert.IsType<NotSupportedException>(transaction.RequestError);
        }

        [Fact]
        public void SlowRequestTimesOutAndMissingSessionIsRefused()
        {
            var server = new EchoServer();
            var slow = new TransactionContext(server, new Request("Slow", null), null, null);
            // A 100 ms timeout against DoSlow's 5000 ms sleep forces the timeout path.
            slow.RequestTimeOut = 100;
            var orphan = new TransactionContext(server, new SessionRequest("Ping", "no such session"), null, null);
            orphan.SessionRequired = true;

            ((IServer)server).AcceptCommunicationRequest(slow);
            // A required session that was never added is refused at once; Throws<Exception>
            // matches only the exact Exception type.
            Assert.Throws<Exception>(() => ((IServer)server).AcceptCommunicationRequest(orphan));

            Assert.True(server.TimedOut.WaitOne(5000));
            Assert.Equal(RequestStateEnum.TimedOut, slow.RequestState);
            Assert.IsType<TimeOutException>(slow.RequestError);
            // A timed-out transaction must not also reach DoUserResponse; WaitOne(0) checks this
            // without waiting.
            Assert.False(server.Answered.WaitOne(0));
        }

        [Fact]
        public void AbortOfARequestWhoseSessionIsUnknownRemovesNothing()
        {
            var server = new EchoServer();

            // Abort returns false when the server does not know the request's session, because
            // nothing was removed.
            Assert.False(((IServer)server).Abort(new SessionRequest("Ping", "no such session")));
        }

        private class Unit : CommunicationUnit
        {
            public Unit() : base("unit", 1)
            {
            }
        }

        [Fact]
        public void StateHandlerThatThrowsWhilePreparingLeavesTheUnitUnlocked()
        {
            var unit = new Unit();
            var done = new ManualResetEvent(false);
            // The handler throws on the change to OnlinePending and sets done on any other change,
            // so done is set only once the unit moves on past the failed step.
            unit.CommunicationStateChanged += (sender, e) =>
            {
                if (e.TargetState == CommunicationStatesEnum.OnlinePending)
                    throw new InvalidOperationException("handler failed");
                done.Set();
            };

            // Starts at Online so the final check proves that the reader really stored the unit's
            // state.
            CommunicationStatesEnum state = CommunicationStatesEnum.Online;
            // Reads State on another thread after done is set. If the throwing handler had left
            // the unit locked, this read would block and Join would time out.
            var reader = new Thread(() => { done.WaitOne(); state = ((IController)unit).State; });
            reader.IsBackground = true;
            reader.Start();

            Assert.True(((IController)unit).PrepareToWork(null));
            Assert.True(reader.Join(5000));
            // After the handler fails, the unit is expected to settle in Uncertain, while
            // PrepareToWork itself still returned true.
            Assert.Equal(CommunicationStatesEnum.Uncertain, state);
        }
    }
}
