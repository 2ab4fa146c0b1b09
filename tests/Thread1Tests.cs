/*
 * Tests Thread1 by starting it, letting it run for half a second, then aborting and joining it,
 * with Console output captured into a string. The second test shows that a started worker cannot
 * be started again until Reconstruct gives it a new inner thread.
 */
using System;
using System.IO;
using System.Threading;
using ThreadingExample;
using Xunit;

namespace Tests
{
    // Both tests swap Console.Out, so they stay in one class and run one after the other.
    public class Thread1Tests
    {
        private static string Run(Action action)
        {
            var output = new StringWriter();
            TextWriter original = Console.Out;
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                // Restored in finally so that a throwing action cannot leave Console.Out pointing
                // at the StringWriter for later tests.
                Console.SetOut(original);
            }
            return output.ToString();
        }

        private static void CountThenAbort(Thread1 worker)
        {
            worker.Start();
            System.Threading.Thread.Sleep(500);
            worker.Abort();
            // Join waits for the worker to end, so its output is complete before Run restores
            // Console.Out.
            worker.Join();
        }

        [Fact]
        public void AbortMidCountEndsTheWorkerBeforeTheCountIsDone()
        {
            var worker = new Thread1("Worker");
            string output = Run(() => CountThenAbort(worker));

            Assert.Contains("Thread1: 0", output);
            Assert.Contains("Aborting thread Worker", output);
            Assert.DoesNotContain("Thread1: 100", output);
        }

        [Fact]
        public void AbortedWorkerStartsAgainOnlyAfterReconstruct()
        {
            var worker = new Thread1("Worker");
            Run(() => CountThenAbort(worker));

            Assert.Throws<ThreadStateException>(() => worker.Start());

            worker.Reconstruct();
            string output = Run(() => CountThenAbort(worker));

            Assert.Contains("Thread1: 0", output);
        }
    }
}
