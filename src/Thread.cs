/*
 * Wraps System.Threading.Thread so a subclass writes only run, while the requested action and
 * status sit in protected fields it can read. The constructor calls Reconstruct to build the named
 * inner thread and reset both fields, and Start, Abort and Join forward to that inner thread.
 */
namespace TelteRa.mThreading
{
    public enum THREAD_ACTIONS
    {
        NONE,
        ABORT
    }

    public enum THREAD_STATUS
    {
        NOT_STARTED,
        RUNNING,
        ABORTED
    }

    // A worker that runs run(obj) on its own System.Threading.Thread; an aborted one needs
    // Reconstruct before it can be started again.
    public abstract class Thread
    {
        protected string _threadname;
        protected THREAD_ACTIONS _action;
        protected THREAD_STATUS _status;
        private System.Threading.Thread _thread;

        public Thread(string threadname)
        {
            _threadname = threadname;
            Reconstruct();
        }

        public abstract void run(object obj);

        public void Start()
        {
            _thread.Start();
        }

        public void Abort()
        {
            // _action is set before the inner abort, so run can see ABORT if it checks the field.
            _action = THREAD_ACTIONS.ABORT;
            _thread.Abort();
        }

        public void Join()
        {
            _thread.Join();
        }

        public void Reconstruct()
        {
            _thread = new System.Threading.Thread(run);
            _thread.Name = _threadname;
            _action = THREAD_ACTIONS.NONE;
            _status = THREAD_STATUS.NOT_STARTED;
        }

        protected void Idle()
        {
            System.Threading.Thread.Yield();
        }
    }
}
