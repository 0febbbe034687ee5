using System;
using System.Threading;

namespace Interval
{
    /// <summary>
    /// Paces a loop with IntervalHelper. Its arguments are the interval in milliseconds and the
    /// number of passes; each pass prints the time passed and remaining, then sleeps the rest.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            var helper = new IntervalHelper(int.Parse(args[0]));
            var passes = int.Parse(args[1]);

            for (int i = 0; i < passes; i++)
            {
                helper.Begin();

                Console.WriteLine($"pass {i + 1}: passed {helper.PassedTime()} ms, remaining {helper.RemainingTime()} ms");
                Thread.Sleep(helper.RemainingTime());
            }
        }
    }
}
