/*
 * Template for work on a background thread: ThreadProc calls OnStarting, then OnProcess, then
 * OnEnd, and routes any exception to OnFailed. Status decides the flow, so overrides steer it with
 * SetStatus.
 */
using System;
using System.Threading;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    public enum SessionThreadStatus
    {
        NotInit = 0,
        ReadyStart, 
        Inprogress,
        Complete,
        Break,
    }

    public abstract class SessionThread
    {
        protected abstract void OnFailed(Exception exception);

        private Thread thread;
        private SessionThreadStatus status;

        protected void SetStatus(SessionThreadStatus value)
        {
            status = value;
        }

        protected virtual void OnStarting()
        {
            status = SessionThreadStatus.ReadyStart;
        }

        protected virtual void OnEnd()
        {
            status = SessionThreadStatus.Complete;
        }

        protected virtual void OnProcess()
        {
            status = SessionThreadStatus.Inprogress;
        }

        public void StartSession()
        {
            thread = new Thread(ThreadProc) { IsBackground = true };
            thread.Start();
        }

        public void Abort()
        {
            // OnAbort runs on the caller's thread before the worker thread is aborted.
            OnAbort();
            thread?.Abort();
        }

        private void ThreadProc()
        {
            try
            {
                OnStarting();
                // An OnStarting override that neither calls the base nor sets ReadyStart stops the
                // run here, before OnProcess.
                if (status != SessionThreadStatus.ReadyStart)
                {
                    return;
                }

                OnProcess();

                // OnProcess can set Break to skip OnEnd and leave Complete unset.
                if (status != SessionThreadStatus.Break)
                {
                    OnEnd();
                }
            }
            catch(Exception exception)
            {
                OnFailed(exception);
            }
        }

        protected virtual void OnAbort()
        {
        }
    }
}
