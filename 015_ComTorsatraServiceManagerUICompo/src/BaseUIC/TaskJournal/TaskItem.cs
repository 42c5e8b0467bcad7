/*
 * Holds one journal entry for a server call. The key, server and method are fixed at construction,
 * while the icon, state and error details can change. Time records the moment the entry was
 * created, and ElapsedTime is a counter that goes up by one second for each IncreaseElapsedTime
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TaskJournal
{
    internal class TaskItem
    {
        public BLBaseGUID Key { get; }
        public string Server { get; }
        public string Method { get; }
        public TaskStatusIcon IconId { get; set; }
        public TaskStates Status { get; set; }
        public DateTime Time { get; } = DateTime.Now;
        /// <summary>
        /// Starts at the default DateTime, so its time of day reads 00:00:00 until the first tick;
        /// only the time part is shown.
        /// </summary>
        public DateTime ElapsedTime { get; private set; }
        public string ErrorText { get; set; }
        public IReadOnlyList<Exception> Errors { get; set; }

        public bool HasErrors
        {
            get
            {
                return Errors != null && Errors.Any();
            }
        }

        public TaskItem(BLBaseGUID key, string server, string method, TaskStatusIcon iconId, TaskStates status)
        {
            Key = key;
            Server = server;
            Method = method;

            IconId = iconId;
            Status = status;
        }

        public void IncreaseElapsedTime()
        {
            ElapsedTime = ElapsedTime.AddSeconds(1);
        }
    }
}
