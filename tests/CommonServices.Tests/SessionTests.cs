/*
 * Tests sessions added to a SessionManager. A plain session passes pushed requests on to the
 * manager's task pool. A transaction holds its requests until it is started, then runs them as one
 * BulkTask in the order they were pushed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CommonServices;
using Xunit;

namespace CommonServices.Tests
{
    public class SessionTests
    {
        /// <summary>
        /// Creates a session with no recipient and registers it through the manager's
        /// ISessionController interface.
        /// </summary>
        private static ISession OpenSession(SessionManager manager)
        {
            ISession session = new Session(null, false);
            ((ISessionController)manager).AddSession(session);
            return session;
        }

        [Fact]
        public void OpenSessionPassesRequestsToThePool()
        {
            var manager = new SessionManager(1, true);
            ISession session = OpenSession(manager);
            // Task here is CommonServices.Task, because System.Threading.Tasks is not imported.
            Task request = new Task("request", info => { }, null, true, null);

            Assert.Equal(SessionModeEnum.Asynchronous, session.Mode);
            Assert.True(session.PushRequest(request));

            Assert.True(request.WaitTaskFinishedEvent.WaitOne(5000));
            Assert.Equal(TaskWorkStateEnum.Succeed, request.State);
        }

        [Fact]
        public void TransactionRunsItsRequestsInOrderAndStopsAtTheFirstFailure()
        {
            var manager = new SessionManager(2, true);
            ISession session = OpenSession(manager);
            var log = new List<string>();
            var finished = new ManualResetEvent(false);
            // Only the BulkTask built from the transaction sets finished; the individual tasks
            // finishing do not.
            session.TaskFinished += task => { if (task is BulkTask) finished.Set(); };
            Task first = new Task("first", info => log.Add("first"), null, true, null);
            Task failing = new Task("failing", info => { log.Add("failing"); throw new InvalidOperationException(); }, null, true, null);
            Task last = new Task("last", info => log.Add("last"), null, true, null);

            // Before TransactionBegin there is nothing to start, so TransactionStart returns
            // false.
            Assert.False(session.TransactionStart());
            Assert.True(session.TransactionBegin());
            session.PushRequest(first);
            session.PushRequest(failing);
            session.PushRequest(last);
            // Requests pushed between TransactionBegin and TransactionStart are held, so first
            // must not run within 200 ms.
            Assert.False(first.WaitTaskFinishedEvent.WaitOne(200));
            Assert.True(session.TransactionEnd());
            Assert.True(session.TransactionStart());

            Assert.True(finished.WaitOne(5000));
            // The failing request stops the bulk run: last never executes and ends Aborted, while
            // first and failing keep Succeed and Failed.
            Assert.Equal(new[] { "first", "failing" }, log);
            Assert.Equal(TaskWorkStateEnum.Succeed, first.State);
            Assert.Equal(TaskWorkStateEnum.Failed, failing.State);
            Assert.Equal(TaskWorkStateEnum.Aborted, last.State);
        }
    }
}
