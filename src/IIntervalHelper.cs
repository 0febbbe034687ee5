/*
 * Generic interval timer contract: set a length, mark a start, then query elapsed and remaining
 * time in TInterval units.
 */
using System;

namespace Interval
{
    public interface IIntervalHelper<TInterval>
    {

        TInterval Interval();
        DateTime StartDateTime();
        void SetInterval(TInterval interval);
        void Begin(DateTime? startDateTime = null);
        TInterval PassedTime(DateTime? endDateTime = null);
        TInterval RemainingTime(DateTime? endDateTime = null);

    }
}
