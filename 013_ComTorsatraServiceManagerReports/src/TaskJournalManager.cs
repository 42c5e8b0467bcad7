/*
 * Feeds a task journal control with the life cycle of server method calls. Once
 * InitTaskJournalWindow has stored the control and hooked the global CallCreated event, each
 * call's start, completion and failure are recorded in locked lists and in an active-call
 * dictionary. The periodic Tick drains those lists into the control on each pass, and CancelTask
 * aborts a call that is still active. InitTaskJournalWindow must run first, because the handlers,
 * Tick and CancelTask all use the control it stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TaskJournal;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public class TaskJournalManager
    {
        private static readonly object mutex = new object();
        /// <summary>
        /// Volatile so that the unlocked first null check in Instance sees a fully published
        /// instance under double-checked locking.
        /// </summary>
        private static volatile TaskJournalManager instance;

        /// <summary>
        /// Started calls waiting for the next Tick to add their journal record; each of the three
        /// queues is guarded by locking the list itself.
        /// </summary>
        private readonly List<BaseServiceMethodCall> newTasks;
        private readonly List<BaseServiceMethodCall> failedTasks;
        private readonly List<BaseServiceMethodCall> completedTasks;

        private TaskJournalCtrl ctrlTaskJournal;

        /// <summary>
        /// Calls that have started but not yet completed or failed, keyed by CallId; CancelTask
        /// looks them up here.
        /// </summary>
        private readonly Dictionary<BLBaseGUID, BaseServiceMethodCall> activeTasks;


        TaskJournalManager()
        {
            newTasks = new List<BaseServiceMethodCall>();
            failedTasks = new List<BaseServiceMethodCall>();
            completedTasks = new List<BaseServiceMethodCall>();
            activeTasks = new Dictionary<BLBaseGUID, BaseServiceMethodCall>();
        }

        public static TaskJournalManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new TaskJournalManager();
                        }
                    }
                }
                return instance;
            }
        }

        public void InitTaskJournalWindow(TaskJournalCtrl ctrl)
        {
            ctrlTaskJournal = ctrl;
            // Subscribes to a static event, so calls created before this point are not tracked.
            BaseMethodCall.CallCreated += OnCallCreated;
            ctrlTaskJournal.OnCancelRecord += ctrlTaskJournal_OnCancelRecord;
            MainManager.Instance.PeriodicProcess += Tick;
        }

        private void OnCallCreated(BaseMethodCall call)
        {
            call.CallStarted += OnCallStarted;
            call.CallCompleted += OnCallCompleted;
            call.CallFailed += OnCallFailed;
        }

        private void OnCallStarted(BaseMethodCall call)
        {
            lock (activeTasks)
            {
                // Dictionary.Add throws if a call with the same CallId is already active.
                activeTasks.Add(call.CallId, (BaseServiceMethodCall) call);
            }
            lock (newTasks)
            {
                newTasks.Add((BaseServiceMethodCall) call);
            }
        }

        private void OnCallCompleted(BaseMethodCall call)
        {
            lock (activeTasks)
            {
                // Remove does nothing for an id that is not present.
                activeTasks.Remove(call.CallId);
            }

            lock (completedTasks)
            {
                completedTasks.Add((BaseServiceMethodCall) call);
            }
        }

        private void OnCallFailed(BaseMethodCall call)
        {
            lock (activeTasks)
            {
                activeTasks.Remove(call.CallId);
            }

            lock (failedTasks)
            {
                failedTasks.Add((BaseServiceMethodCall) call);
            }
        }

        private void ctrlTaskJournal_OnCancelRecord()
        {
            BLBaseGUID selectedTaskId = ctrlTaskJournal.GetSelectedRecord();
            CancelTask(selectedTaskId);
        }

        public void CancelTask(BLBaseGUID callId)
        {
            if (callId == null)
                throw new ArgumentNullException(nameof(callId));

            BaseMethodCall task = null;

            // Only the lookup runs under the lock; cancellation runs after the lock is released,
            // and an id that is unknown or already finished does nothing.
            lock (activeTasks)
            {
                if (activeTasks.ContainsKey(callId))
                    task = activeTasks[callId];
            }

            if (task != null)
            {
                // The control is told first, then the call itself is aborted.
                ctrlTaskJournal.CancelTask(task.CallId);
                task.Abort();
            }
        }

        private static string GetServerName(BaseServiceMethodCall call)
        {
            // Zero servers also count as multiserver, since only a count of exactly one names a
            // server.
            if (call.Servers.Count != 1)
                return "multiserver";

            return call.Servers.First().ServerName;
        }

        private void AddTask(BaseServiceMethodCall call)
        {
            string serverName = GetServerName(call);

            ctrlTaskJournal.AddRecord(call.CallId, serverName, call.Method.Caption);
        }

        private void AddError(BaseServiceMethodCall call)
        {
            string serverName = GetServerName(call);
            string errors = string.Empty;

            bool abortProcessed = false;
            foreach (Exception exception in call.ErrorList)
            {
                // A ServerLogicException anywhere in the list turns the whole record into a
                // completed one and skips the error entry, even if earlier exceptions were already
                // logged.
                if (exception is ServerLogicException)
                {
                    ctrlTaskJournal.CompleteTask(call.CallId);
                    return;
                }

                if (exception is System.Threading.ThreadAbortException)
                {
                    // Several abort exceptions produce the abort text and its log entry only once.
                    if (!abortProcessed)
                    {
                        errors += @"Process aborted.";
                        MessageHelper.LogGUIError("Abort :", exception);
                        abortProcessed = true;
                    }
                }
                else
                {
                    // Messages are appended without a separator, so "A" and "B" become "AB".
                    errors += exception.Message;
                    MessageHelper.LogGUIError("Task error:", exception);
                }
            }

            ctrlTaskJournal.AddError(call.CallId, serverName, call.Method.Caption, errors, call.ErrorList);
        }


        private void Tick()
        {
            // Queues are drained in the order new, failed, completed, so a call that started and
            // finished between two ticks has its record added before it is marked failed or
            // complete.
            lock (newTasks)
            {
                foreach (BaseServiceMethodCall call in newTasks)
                {
                    try
                    {
                        AddTask(call);
                    }
                    catch (Exception ex)
                    {
                        // Errors are wrapped and reported per call, so one bad record does not
                        // stop the rest of the queue or the clearing of the list.
                        MessageHelper.ProcessErrorAsync(new TorsatraException(
                            "Task Journal. Add Task error. Method name : " + call.Method.Caption, ex));
                    }
                }

                newTasks.Clear();
            }

            lock (failedTasks)
            {
                foreach (BaseServiceMethodCall call in failedTasks)
                {
                    try
                    {
                        AddError(call);
                    }
                    catch (Exception ex)
                    {
                        MessageHelper.ProcessErrorAsync(new TorsatraException(
                            "Task Journal. Add Error error. Method name : " + call.Method.Caption, ex));
                    }
                }

                failedTasks.Clear();
            }

            lock (completedTasks)
            {
                foreach (BaseServiceMethodCall call in completedTasks)
                {
                    ctrlTaskJournal.CompleteTask(call.CallId);
                }

                completedTasks.Clear();
            }

            // Called once per PeriodicProcess tick, whether or not any queue held calls.
            ctrlTaskJournal.AddSecond();
        }
    }
}
