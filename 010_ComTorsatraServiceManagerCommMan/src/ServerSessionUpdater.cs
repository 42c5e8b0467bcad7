/*
 * Keeps server sessions alive and logs servers out when a session timer expires. After Start, a
 * background thread checks every 100 ms and, once period has passed since the last touch, sends
 * SESSION_TOUCH for each authorized server. A failed touch marks the server so it is skipped
 * afterwards and, when its password is not saved, logs it out. ResetSessionTimeout separately arms
 * a one-shot timer per server whose expiry also logs it out; OnLogout is the hook both paths call.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    public class ServerSessionUpdater
    {
        #region Singleton

        private static volatile ServerSessionUpdater instance;
        private static readonly object mutex = new object();

        public static ServerSessionUpdater Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new ServerSessionUpdater();
                        }
                    }
                }
                return instance;
            }
        }
        #endregion

        private bool run = true;

        private readonly long period;
        private long lastTicks;
        private Thread thread;

        private readonly Dictionary<ServerConnect, Timer> sessionTimeoutTimers;
        public Action<ServerConnect> OnLogout;

        private ServerSessionUpdater()
        {
            // Example: a SessionTouchPeriod of 10 gives 600 - 15 = 585, so period is 585000 ms.
            var periodInMinutes = AutoUpdaterConfig.Instance.SessionTouchPeriod * 60L - 15L;
            period = periodInMinutes * 1000L;
            sessionTimeoutTimers = new Dictionary<ServerConnect, Timer>();
        }

        public void Start()
        {
            // A second Start first stops the running thread and waits for it to end.
            if (thread != null)
                Stop();

            run = true;
            thread = new Thread(Process) { IsBackground = true };
            thread.Start();
        }

        private void Stop()
        {
            if (thread == null)
            {
                return;
            }

            run = false;

            // Waits in 50 ms steps for the loop to see run false; the loop sleeps 100 ms per pass,
            // so this can take at least one pass.
            while (thread.IsAlive)
            {
                Thread.Sleep(50);
            }

            thread = null;
        }

        private void Process()
        {
            do
            {
                // lastTicks starts at 0, a date in year 1, so the first pass touches at once.
                var lastDate = new DateTime(lastTicks);
                if ((DateTime.Now - lastDate).TotalMilliseconds > period)
                {
                    UpdateSession();
                    lastTicks = DateTime.Now.Ticks;
                }

                Thread.Sleep(100);
            }
            while (run);
        }

        private void UpdateSession()
        {
            var serverConnects = ServerManager.Instance.GetAllActiveServers();
            foreach (var server in serverConnects)
            {
                UpdateSession(server);
            }
        }

        public void UpdateSession(ServerConnect server)
        {
            // One failed touch stops further touches for this server while the flag stays set.
            if (server.HasSessionTouchError)
            {
                return;
            }

            try
            {
                var methodId = ConnectionServiceMethodIdCM.SESSION_TOUCH;
                SMServicesFactory.GetService(server.Url, methodId.ServiceType)
                    .CallMethod(methodId.Caption, server.SessionGUID);
            }
            catch (Exception e)
            {
                server.HasSessionTouchError = true;
                Logging.Logger.Instance.GetLog(AppConstants.LogName_Main)
                    .error("Can`t touch server session", e);
                // Only servers without a saved password are logged out here.
                if (NeedResetSessionTimeout(server))
                {
                    Logout(server);
                }
            }
        }

        public bool NeedResetSessionTimeout(ServerConnect server)
        {
            return !server.SavePassword;
        }

        public void ResetSessionTimeout(ServerConnect server)
        {
            // Does nothing for a server without Admin or with a saved password.
            if (!server.IsAuthorized ||
                !NeedResetSessionTimeout(server))
            {
                return;
            }

            // The server gives the timeout in minutes; the timer takes milliseconds and fires
            // once, since the period is -1. Calling again restarts the countdown.
            long timeOutMinutes = server.Admin.SessionTimeout;
            if (timeOutMinutes == 0)
            {
                throw new ArgumentException("session timeout can't be zero");
            }
            // Example: 30 minutes gives 30 * 60 * 1000 = 1800000 ms.
            long timeOutMilliseconds = timeOutMinutes * 60L * 1000L;

            lock (sessionTimeoutTimers)
            {
                if (sessionTimeoutTimers.ContainsKey(server))
                {
                    // An existing timer is rearmed rather than replaced, so each server has at
                    // most one.
                    sessionTimeoutTimers[server].Change(timeOutMilliseconds, -1L);
                }
                else
                {
                    var timer = new Timer(TimerTick, server, timeOutMilliseconds, -1L);
                    sessionTimeoutTimers.Add(server, timer);
                }
            }
        }

        private void TimerTick(object state)
        {
            Logout((ServerConnect)state);
        }

        private void Logout(ServerConnect server)
        {
            lock (sessionTimeoutTimers)
            {
                // The timer is removed and disposed before OnLogout runs, so a later
                // ResetSessionTimeout creates a new one.
                if (sessionTimeoutTimers.ContainsKey(server))
                {
                    sessionTimeoutTimers[server].Dispose();
                    sessionTimeoutTimers.Remove(server);
                }
            }
            OnLogout?.Invoke(server);
        }
    }
}
