/*
 * Drives the add-in's internal Locker through reflection from several threads. A holder thread
 * takes the lock and keeps it until signalled, while a waiter calls Lock and then Unlock. After
 * the holder releases, the waiter must finish, a third thread must still be able to lock and
 * unlock, and IsLocked must end up false.
 */
using System;
using System.Threading;
using Xunit;

namespace GaltaViaFrameFccExtension.Tests
{
    /// <summary>
    /// The add-in's Locker (internal to it, reached by name) used from several threads.
    /// </summary>
    public class LockerTests
    {
        /// <summary>
        /// throwOnError is true, so a missing type fails at class load instead of giving null.
        /// </summary>
        private static readonly Type LockerType = typeof(GaltaVia.FrameFccExtension.FDTService).Assembly.GetType("GaltaVia.FrameFccExtension.Impl.Locker", true);

        private static Thread Run(object locker, params string[] calls)
        {
            var thread = new Thread(() =>
            {
                foreach (string call in calls) LockerType.GetMethod(call).Invoke(locker, null);
            }) { IsBackground = true };
            thread.Start();
            return thread;
        }

        [Fact]
        public void WaiterThatGetsTheLockReleasesItForTheNext()
        {
            // The true argument allows the non-public constructor to be used.
            object locker = Activator.CreateInstance(LockerType, true);
            var holding = new ManualResetEvent(false);
            var release = new ManualResetEvent(false);
            var holder = new Thread(() =>
            {
                LockerType.GetMethod("Lock").Invoke(locker, null);
                holding.Set();
                release.WaitOne();
                LockerType.GetMethod("Unlock").Invoke(locker, null);
            }) { IsBackground = true };
            holder.Start();
            Assert.True(holding.WaitOne(5000));

            Thread waiter = Run(locker, "Lock", "Unlock");
            // Polls up to 100 × 20 ms = 2 s until the waiter blocks, so the release happens while
            // it waits; if it never blocks, the test goes on anyway.
            for (int wait = 0; wait < 100 && (waiter.ThreadState & ThreadState.WaitSleepJoin) == 0; wait++) Thread.Sleep(20);
            release.Set();
            Assert.True(holder.Join(5000));
            Assert.True(waiter.Join(5000));

            // The waiter has locked and unlocked: a third thread gets the lock.
            Assert.True(Run(locker, "Lock", "Unlock").Join(5000));
            // No thread still holds the lock at the end.
            Assert.False((bool)LockerType.GetProperty("IsLocked").GetValue(locker));
        }
    }
}
