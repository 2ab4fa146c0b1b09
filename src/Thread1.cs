/*
 * Supplies the work body for the threading base class. run repeats a counting pass until the
 * shared _action field reads ABORT, and then records ABORT and ABORTED in _action and _status,
 * whether it ends normally or by a thread abort.
 */
using System;
using TelteRa.mThreading;

namespace ThreadingExample
{
    public class Thread1 : Thread
    {
        public Thread1(string threadname) : base(threadname) { }

        public override void run(object obj)
        {
            try
            {
                while (_action != THREAD_ACTIONS.ABORT)
                {
                    _status = THREAD_STATUS.RUNNING;
                    // Counts 0 to 100 inclusive, which is 101 lines at 100 ms each, so Main's 2000
                    // ms wait covers about 20 of them.
                    for (int i = 0; i <= 100; i++)
                    {
                        Console.WriteLine("Thread1: " + i);
                        System.Threading.Thread.Sleep(100);
                    }
                    Idle();
                }
                _action = THREAD_ACTIONS.ABORT;
                _status = THREAD_STATUS.ABORTED;
            }
            catch (System.Threading.ThreadAbortException)
            {
                Console.WriteLine("Aborting thread " + _threadname);

                _action = THREAD_ACTIONS.ABORT;
                _status = THREAD_STATUS.ABORTED;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Unhandled exception in " + _threadname);
                Console.WriteLine(ex);
                // Any other exception is logged and then rethrown with its original stack trace.
                throw;
            }

        }
    }
}
