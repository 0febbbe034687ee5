/*
 * Wraps a TimeSpanIntervalHelper and works in whole-millisecond ints. Each call converts
 * milliseconds to a TimeSpan going in and back to an int coming out. Clock reads and start
 * tracking are left to the wrapped helper. Call Begin before the time queries, because until then
 * the start stays default(DateTime).
 */
using System;

namespace Interval
{
    public class IntervalHelper : IIntervalHelper<int>
    {
        readonly TimeSpanIntervalHelper _helper;

        public IntervalHelper(int intervalMilliSeconds)
        {
            _helper = new TimeSpanIntervalHelper(new TimeSpan(0, 0, 0, 0, intervalMilliSeconds));
            SetInterval(intervalMilliSeconds);
        }

        public void SetInterval(int intervalMilliSeconds)
        {
            _helper.SetInterval(new TimeSpan(0, 0, 0, 0, intervalMilliSeconds));
        }
        public int Interval()
        {
            return (int)_helper.Interval().TotalMilliseconds;
        }

        public DateTime StartDateTime()
        {
            return _helper.StartDateTime();
        }

        public void Begin(DateTime? startDateTime = null)
        {
            _helper.Begin(startDateTime);
        }

        public int PassedTime(DateTime? endDateTime = null)
        {
            var ts = _helper.PassedTime(endDateTime);
            // Rounds up, so 0.1 ms passed reports 1 while exactly 5.0 ms reports 5.
            return (int)Math.Ceiling(ts.TotalMilliseconds);
        }

        public int RemainingTime(DateTime? endDateTime = null)
        {
            var ts = _helper.RemainingTime(endDateTime);
            // Rounds up, then clamps, so an overrun such as -100 ms reports 0 instead of a
            // negative count.
            return Math.Max(0, (int)Math.Ceiling(ts.TotalMilliseconds));
        }
    }
}
