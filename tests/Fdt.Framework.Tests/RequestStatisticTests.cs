/*
 * Checks that a RequestStatistic attached to a session counts that session's transactions only
 * while its schedule is running. The test builds a channel and connects a recipient through the
 * H1ChannelTests helpers. It attaches two statistics to the same session, one due a minute ago and
 * one due in an hour, and sends a single read transaction. It then polls until the running
 * statistic has counted the outcome and compares both statistics' counters.
 */
using System;
using System.Threading;
using CommonServices;
using CommonServices.Communication;
using Fdt.Communication;
using Fdt.Communication.H1;
using Jigfdt.Fdt100;
using Xunit;

namespace Fdt.Framework.Tests
{
    public class RequestStatisticTests
    {
        /// <summary>
        /// Builds a one-hour statistic due at nextRun; calling the session-added handler directly
        /// makes it observe the given session.
        /// </summary>
        private static RequestStatistic Statistic(ISession session, DateTime nextRun)
        {
            RequestStatistic statistic = new RequestStatistic();
            statistic.NextRunDateTime = nextRun;
            statistic.Duration = TimeSpan.FromHours(1);
            statistic.SessionManager_SessionAdded(session);
            return statistic;
        }

        [Fact]
        public void RequestsOfTheSessionAreCountedOnlyWhileTheScheduleRuns()
        {
            TestDtm dtm;
            H1Channel channel = H1ChannelTests.CreateChannel(out dtm);
            Recipient recipient = new Recipient();
            string reference = H1ChannelTests.Connect(channel, recipient);
            ISession session = ((IServer)channel).SessionManager[reference];

            RequestStatistic running = Statistic(session, DateTime.Now.AddMinutes(-1));
            RequestStatistic waiting = Statistic(session, DateTime.Now.AddHours(1));

            H1ChannelTests.Ask(recipient, () => ((IFdtCommunication)channel).TransactionRequest("t1", H1ChannelTests.Document(H1ChannelTests.ReadRequest(reference))), "Transaction");
            // Polls up to 50 times 100 ms, about five seconds, and stops as soon as the running
            // statistic has counted a failure.
            for (int i = 0; i < 50 && running.Failed == 0; i++)
                Thread.Sleep(100);

            Assert.Equal(ScheduleStatusEnum.Running, running.ScheduleStatus);
            Assert.Equal(1, running.Started);
            Assert.Equal(1, running.Failed);
            Assert.Equal(0, running.Succeed);
            Assert.Equal(0, running.TimedOut);
            Assert.Equal(ScheduleStatusEnum.Waiting, waiting.ScheduleStatus);
            Assert.Equal(0, waiting.Started);
            Assert.Equal(0, waiting.Failed);
        }
    }
}
