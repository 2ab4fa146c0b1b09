/*
 * Runs one Thread1 object through two start–abort cycles on the console, then waits for Enter
 * before exiting. Each cycle starts it, lets it run for 2000 ms, and calls Abort followed by Join.
 * The same object is reconstructed between the cycles rather than replaced by a new instance.
 */
using System;

namespace ThreadingExample
{
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {

            //Start Thread1
            Thread1 thread1 = new Thread1("Thread1");
            Console.WriteLine("Now starting Thread1");
            thread1.Start();
            Console.WriteLine("Thread1 should now be started");
            System.Threading.Thread.Sleep(2000);
            thread1.Abort();
            thread1.Join();
            Console.WriteLine("Thread1 should now be aborted");

            // The instance is reused, so Reconstruct comes after Join and before the second Start.
            thread1.Reconstruct();
            Console.WriteLine("Thread1 should now be reconstructed");
            Console.WriteLine("Now restarting Thread1");
            thread1.Start();
            Console.WriteLine("Thread1 should now be restarted");
            System.Threading.Thread.Sleep(2000);
            thread1.Abort();
            thread1.Join();
            Console.WriteLine("Thread1 should now be aborted");

            Console.WriteLine("The End");

            Console.WriteLine("\nPress ENTER to close.");
            bool wait = true;
            while (wait == true)
            {
                // Passing true keeps the key from echoing, and any key other than Enter keeps the
                // loop going.
                var key = Console.ReadKey(true);

                if (key.Key == ConsoleKey.Enter)
                {
                    wait = false;
                }
            }
        }
    }
}
