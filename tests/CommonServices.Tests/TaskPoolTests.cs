/*
 * Tests TaskPool scheduling, timeouts, aborts and rejection. Task is CommonServices.Task; NewTask
 * sets a procedure, a response procedure and a timed-out procedure and keeps the other constructor
 * arguments fixed. The second TaskPool argument chooses whether the pool runs at once: with false,
 * tasks wait until Start is called.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CommonServices;
using Xunit;

namespace CommonServices.Tests
{
    public class TaskPoolTests
    {
        /// <summary>
        /// Upper bound in milliseconds for every wait. It is also the sleep that makes a task or
        /// response outlast its 100 ms timeout.
        /// </summary>
        private const int Wait = 5000;

        private static Task NewTask(string id, TaskProcedure procedure, TaskProcedure response, TaskTimedOutProcedure timedOut)
        {
            return new Task(id, procedure, null, true, null, response, timedOut);
        }

        [Fact]
        public void RunsTasksOneAtATimeWithResponseBetweenStartAndFinish()
        {
            var log = new List<string>();
            var done = new ManualResetEvent(false);
            // One worker that starts at once: the log shows TaskStarting before the procedure,
            // then the response, all before the second task begins.
            var pool = new TaskPool(1, true);
            // first sleeps 100 ms, which would give second time to overtake it if the two ran in
            // parallel; the expected log shows that they do not. The log is locked because
            // procedures run on pool threads.
            Task first = NewTask("first", info => { lock (log) log.Add("first"); Thread.Sleep(100); }, info => { lock (log) log.Add("answer"); }, null);
            Task second = NewTask("second", info => { lock (log) log.Add("second"); }, null, null);
            first.TaskStarting += task => { lock (log) log.Add("starting"); };
            second.TaskFinished += task => done.Set();

            Assert.True(pool.AddTask(first));
            Assert.True(pool.AddTask(second));

            Assert.True(done.WaitOne(Wait));
            Assert.Equal(new[] { "starting", "first", "answer", "second" }, log);
            Assert.Equal(TaskWorkStateEnum.Succeed, first.State);
            Assert.Equal(TaskResponseStateEnum.Succeed, first.ResponseState);
            // Once both tasks finish, the pool's TaskBiandleContainer is expected to be empty.
            Assert.Empty(pool.TaskBiandleContainer);
        }

        [Fact]
        public void TaskOrResponseThatRunsOutOfTimeCallsTheTimedOutProcedure()
        {
            var pool = new TaskPool(2, true);
            var seen = new Dictionary<string, TaskResponseStateEnum>();
            var called = new CountdownEvent(2);
            // Records each task's ResponseState at the moment it times out, and counts down so the
            // test can wait for both calls.
            TaskTimedOutProcedure timedOut = task => { lock (seen) seen[task.TaskId] = task.ResponseState; called.Signal(); };
            Task slowTask = NewTask("slow task", info => Thread.Sleep(Wait), null, timedOut);
            // The procedure sleeps 5000 ms against a 100 ms task timeout. The task ends TimedOut,
            // and its response state is still Pending when the callback runs.
            slowTask.TaskTimeOut = 100;
            Task slowAnswer = NewTask("slow answer", info => { }, info => Thread.Sleep(Wait), timedOut);
            // Here the procedure succeeds but the response sleeps past its 100 ms response
            // timeout, so State stays Succeed while the response is TimedOut.
            slowAnswer.ResponseTimeOut = 100;

            pool.AddTask(slowTask);
            pool.AddTask(slowAnswer);

            Assert.True(called.Wait(Wait));
            Assert.Equal(TaskWorkStateEnum.TimedOut, slowTask.State);
            Assert.Equal(TaskResponseStateEnum.Pending, seen["slow task"]);
            Assert.Equal(TaskWorkStateEnum.Succeed, slowAnswer.State);
            Assert.Equal(TaskResponseStateEnum.TimedOut, seen["slow answer"]);
        }

        [Fact]
        public void WaitingTaskIsAbortedAlwaysRunningTaskOnlyWhenForced()
        {
            var running = new ManualResetEvent(false);
            bool answered = false;
            // The pool is created without starting, and the first WaitOne(200) proves that nothing
            // runs before Start.
            var pool = new TaskPool(1, false);
            Task busy = NewTask("busy", info => { running.Set(); Thread.Sleep(Wait); }, info => answered = true, null);
            Task queued = NewTask("queued", info => { }, null, null);
            pool.AddTask(busy);
            pool.AddTask(queued);
            Assert.False(running.WaitOne(200));

            pool.Start();
            Assert.True(running.WaitOne(Wait));
            // A queued task can be aborted without force, the running one only when forced, and an
            // unknown id returns false.
            Assert.True(pool.AbortTask("queued", false));
            Assert.False(pool.AbortTask("busy", false));
            Assert.True(pool.AbortTask("busy", true));
            Assert.False(pool.AbortTask("unknown", true));

            Assert.True(busy.WaitTaskFinishedEvent.WaitOne(Wait));
            Assert.True(queued.WaitTaskFinishedEvent.WaitOne(0));
            Assert.Equal(TaskWorkStateEnum.Aborted, queued.State);
            Assert.Equal(TaskWorkStateEnum.Aborted, busy.State);
            // The forced abort ends busy as Aborted, and its response procedure never runs.
            Assert.False(answered);
        }

        [Fact]
        public void FailingProcedureIsRecordedAndRefusedTasksAreNotQueued()
        {
            var pool = new TaskPool(1, false);
            Task failing = NewTask("failing", info => { throw new InvalidOperationException("broken"); }, null, null);
            // Same id as failing: the pool refuses a second task with an id it already holds, and
            // twin stays Pending.
            Task twin = NewTask("failing", info => { }, null, null);
            // The test expects AddTask to refuse this BulkTask.
            Task notPending = new BulkTask("bulk", null, true, null);

            Assert.True(pool.AddTask(failing));
            Assert.False(pool.AddTask(twin));
            Assert.False(pool.AddTask(notPending));
            pool.Start();

            Assert.True(failing.WaitTaskFinishedEvent.WaitOne(Wait));
            Assert.Equal(TaskWorkStateEnum.Failed, failing.State);
            // An exception from the procedure marks the task Failed and is kept as
            // UnhandledException.
            Assert.Equal("broken", failing.UnhandledException.Message);
            Assert.Equal(TaskWorkStateEnum.Pending, twin.State);
        }
    }
}
