/*
 * MSTest cases for both helpers. The exact-value tests pin the start with Begin and pass explicit
 * end instants, so their results do not depend on the clock. The _Use tests loop ten times on the
 * live clock, sleeping off what is left of a 500 ms interval on each pass.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Threading;

namespace Interval
{
    [TestClass]
    public class IntervalHelperTest
    {
        [TestMethod]
        public void MilliSecond()
        {
            var interval = 500;
            var spent = 5;
            var startTime = DateTime.Now;
            var targetTime = startTime.AddMilliseconds(spent);

            var helper = new IntervalHelper(interval);
            helper.Begin(startTime);

            Assert.AreEqual(interval, helper.Interval());
            Assert.AreEqual(startTime, helper.StartDateTime());
            // This matches exactly even with rounding up, because the end is offset by a whole 5
            // ms.
            Assert.AreEqual(spent, helper.PassedTime(targetTime));
            Assert.AreEqual(interval - spent, helper.RemainingTime(targetTime));
        }

        [TestMethod]
        public void MilliSecond_Use()
        {
            int interval = 500;
            IntervalHelper helper = new IntervalHelper(interval);

            for (int i = 0; i < 10; i++)
            {
                // With no argument, Begin restarts at DateTime.Now, so each pass sleeps out what
                // is left of 500 ms.
                helper.Begin();

                // Both queries share one captured instant instead of each reading the clock.
                var dateTime = DateTime.Now;
                var passed = helper.PassedTime(dateTime);
                var remainingTime = helper.RemainingTime(dateTime);
                // RemainingTime is clamped at zero, so the int handed to Sleep is never negative.
                Thread.Sleep(remainingTime);
            }
        }

        [TestMethod]
        public void TimeSpan()
        {
            var interval = 500;
            var spent = 5;
            var ts = new TimeSpan(0, 0, 0, 0, interval);
            var startTime = DateTime.Now;
            var targetTime = startTime.AddMilliseconds(spent);

            var helper = new TimeSpanIntervalHelper(ts);
            helper.Begin(startTime);

            Assert.AreEqual(ts, helper.Interval());
            Assert.AreEqual(startTime, helper.StartDateTime());
            // .Milliseconds is the millisecond component, not the total; they agree here only
            // because 5 ms is under one second.
            Assert.AreEqual(spent, helper.PassedTime(targetTime).Milliseconds);
            // 500 - 5 = 495 ms, also under a second, so the component equals the total.
            Assert.AreEqual(interval - spent, helper.RemainingTime(targetTime).Milliseconds);
        }

        [TestMethod]
        public void TimeSpan_Use()
        {
            var ts = new TimeSpan(0, 0, 0, 0, 500);
            TimeSpanIntervalHelper helper = new TimeSpanIntervalHelper(ts);

            for (int i = 0; i < 10; i++)
            {
                helper.Begin();

                var dateTime = DateTime.Now;
                var passed = helper.PassedTime(dateTime);
                var remainingTime = helper.RemainingTime(dateTime);
                Thread.Sleep(remainingTime);
            }
        }

        [TestMethod]
        public void MilliSecond_RoundsUpAndClampsAtZero()
        {
            // A fixed start keeps the arithmetic independent of the current time.
            var startTime = new DateTime(2026, 1, 1);
            var helper = new IntervalHelper(500);
            helper.Begin(startTime);

            // 4.2 ms passed reports 5; the 495.8 ms left report 496.
            var targetTime = startTime.AddTicks(42000);
            Assert.AreEqual(5, helper.PassedTime(targetTime));
            Assert.AreEqual(496, helper.RemainingTime(targetTime));
            // 600 ms passed gives 500 - 600 = -100, which the clamp turns into 0.
            Assert.AreEqual(0, helper.RemainingTime(startTime.AddMilliseconds(600)));
        }

        [TestMethod]
        public void TimeSpan_RefusesEndBeforeStartAndGoesNegativeAfterOverrun()
        {
            var startTime = new DateTime(2026, 1, 1);
            var helper = new TimeSpanIntervalHelper(new TimeSpan(0, 0, 0, 0, 500));
            helper.Begin(startTime);

            var endTime = startTime.AddMilliseconds(-1);
            // RemainingTime throws as well because it goes through PassedTime.
            Assert.ThrowsExactly<ArgumentException>(() => helper.PassedTime(endTime));
            Assert.ThrowsExactly<ArgumentException>(() => helper.RemainingTime(endTime));
            // The TimeSpan helper does not clamp, so the same 600 ms overrun shows as -100 ms.
            Assert.AreEqual(new TimeSpan(0, 0, 0, 0, -100), helper.RemainingTime(startTime.AddMilliseconds(600)));
        }

        [TestMethod]
        public void SetInterval_ChangesRemainingTime()
        {
            var startTime = new DateTime(2026, 1, 1);
            var helper = new IntervalHelper(500);
            helper.Begin(startTime);

            // Changing the length after Begin keeps the start, so remaining becomes 200 - 5 = 195.
            helper.SetInterval(200);
            Assert.AreEqual(200, helper.Interval());
            Assert.AreEqual(195, helper.RemainingTime(startTime.AddMilliseconds(5)));
        }
    }
}
