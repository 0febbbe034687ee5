/*
 * Keeps a start instant and a TimeSpan length, and measures elapsed and remaining time against a
 * caller-given end or the local clock. The length is read on every query, so SetInterval after
 * Begin affects later results.
 */
using System;

namespace Interval
{
    public class TimeSpanIntervalHelper : IIntervalHelper<TimeSpan>
    {
        TimeSpan _interval;
        DateTime _startDateTime;

        public TimeSpanIntervalHelper(TimeSpan interval)
        {
            SetInterval(interval);
        }

        public TimeSpan Interval()
        {
            return _interval;
        }

        public DateTime StartDateTime()
        {
            return _startDateTime;
        }

        public void SetInterval(TimeSpan interval)
        {
            _interval = interval;
        }

        public void Begin(DateTime? startDateTime = null)
        {
            _startDateTime = startDateTime ?? DateTime.Now;
        }

        public TimeSpan PassedTime(DateTime? endDateTime = null)
        {
            var end = endDateTime ?? DateTime.Now;
            // An end equal to the start is allowed and yields zero; only an earlier end throws.
            if (end < this._startDateTime)
            {
                throw new ArgumentException("EndDateTime should n't be less then StartDateTime");
            }

            return end - this._startDateTime;
        }

        public TimeSpan RemainingTime(DateTime? endDateTime = null)
        {
            // Reads the clock once and hands that same instant to PassedTime. The result goes
            // negative after an overrun: a 500 ms interval checked at 600 ms gives -100 ms.
            var end = endDateTime ?? DateTime.Now;
            var passedTimeSpan = this.PassedTime(end);
            return _interval - passedTimeSpan;
        }
    }
}
