/*
 * Tracks in-flight method calls per server connection so that all of them can be aborted at once.
 * After Init subscribes to call creation, each new call is hooked so that starting adds it to the
 * list of every server it targets, and completing or failing removes it again. All access to the
 * dictionary goes through the same lock that guards singleton creation.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;


namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public class CallManager
    {
        #region Singleton

        /// <summary>
        /// Shared by the singleton's lazy creation and by every read or write of activeTasks.
        /// </summary>
        private static readonly object mutex = new object();

        private static volatile CallManager instance;

        public static CallManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        // Double-checked: the volatile field lets the first check skip the lock
                        // once an instance exists, and this second check inside the lock keeps two
                        // threads from both creating one.
                        instance ??= new CallManager();
                    }
                }

                return instance;
            }
        }

        #endregion

        private readonly Dictionary<ServerConnect, List<BaseMethodCall>> activeTasks =
            new Dictionary<ServerConnect, List<BaseMethodCall>>();


        /// <summary>
        /// Must run before calls are created; calls created earlier are never hooked and so never
        /// tracked.
        /// </summary>
        public void Init()
        {
            BaseMethodCall.CallCreated += OnCallCreated;
        }

        private void OnCallCreated(BaseMethodCall call)
        {
            call.CallStarted += OnCallStarted;
            call.CallCompleted += CallOnCompleteCall;
            call.CallFailed += CallOnFaultCall;
        }

        private void OnCallStarted(BaseMethodCall call)
        {
            lock (mutex)
            {
                foreach (var serverConnect in call.Servers)
                {
                    if (activeTasks.ContainsKey(serverConnect))
                        activeTasks[serverConnect].Add(call);
                    else
                        activeTasks.Add(serverConnect, new List<BaseMethodCall>() {call});
                }
            }
        }

        private void CallOnCompleteCall(BaseMethodCall call)
        {
            OnCallEnd(call);
        }

        private void CallOnFaultCall(BaseMethodCall call)
        {
            OnCallEnd(call);
        }

        private void OnCallEnd(BaseMethodCall call)
        {
            lock (mutex)
            {
                foreach (var serverConnect in call.Servers)
                {
                    // Lists emptied here stay in the dictionary, so AbortAll on a server whose
                    // calls have all ended finds an empty list and aborts nothing.
                    if (activeTasks[serverConnect].Contains(call))
                        activeTasks[serverConnect].Remove(call);
                }
            }
        }

        public void AbortAll(ServerConnect serverConnect)
        {
            lock (mutex)
            {
                if (!activeTasks.ContainsKey(serverConnect)) return;
                foreach (var methodCall in activeTasks[serverConnect])
                {
                    methodCall.Abort();
                }
            }
        }
    }
}
