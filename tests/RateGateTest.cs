/*
 * Calls WaitToProceed ten times on a RateGate built with a count of 2 and a one-second span, then
 * disposes it through using.
 */
using System;
using JackLeitch.RateGate;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Interval
{
    [TestClass]
    public class RateGateTest
    {
        [TestMethod]
        public void MilliSecond()
        {
            using (RateGate rg = new RateGate(2, TimeSpan.FromSeconds(1)))
            {
                for (int i = 0; i < 10; i++)
                {
                    rg.WaitToProceed();
                }
            }
        }
    }
}
