// Stand-in for Jack Leitch's RateGate class, which no package registry serves. It holds only the
// members the tests call and hands the limiting on to System.Threading.RateLimiting.
using System;
using System.Threading.RateLimiting;

namespace JackLeitch.RateGate
{
    /// <summary>
    /// Lets at most occurrences passes through WaitToProceed in each timeUnit; further callers wait.
    /// </summary>
    public class RateGate : IDisposable
    {
        readonly FixedWindowRateLimiter _limiter;

        public RateGate(int occurrences, TimeSpan timeUnit)
        {
            _limiter = new FixedWindowRateLimiter(new FixedWindowRateLimiterOptions
            {
                PermitLimit = occurrences,
                Window = timeUnit,
                QueueLimit = int.MaxValue,
                QueueProcessingOrder = QueueProcessingOrder.OldestFirst,
            });
        }

        public void WaitToProceed()
        {
            using (_limiter.AcquireAsync().AsTask().GetAwaiter().GetResult())
            {
            }
        }

        public void Dispose()
        {
            _limiter.Dispose();
        }
    }
}
