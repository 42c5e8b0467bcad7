// Stand-in for the platform's server: the open sessions of logged-in admins.
using System;
using System.Collections.Generic;

namespace StandIn.Server
{
    public class Sessions
    {
        private readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();

        public string Open(AdminRecord admin, long timeoutMinutes)
        {
            var session = new Session { Admin = admin, Timeout = TimeSpan.FromMinutes(timeoutMinutes), LastCall = DateTime.UtcNow };
            var id = Guid.NewGuid().ToString("N");
            lock (sessions) sessions.Add(id, session);
            return id;
        }

        /// <summary>
        /// Finds an open session and keeps it open for another timeout; an unknown, closed or
        /// timed-out one answers SESSION_NOT_FOUND.
        /// </summary>
        public Session Check(string sessionId)
        {
            lock (sessions)
            {
                if (sessionId == null || !sessions.TryGetValue(sessionId, out var session))
                    throw new ServerLogicException("SESSION_NOT_FOUND", "Session not found");
                if (DateTime.UtcNow - session.LastCall > session.Timeout)
                {
                    sessions.Remove(sessionId);
                    throw new ServerLogicException("SESSION_NOT_FOUND", "Session timed out");
                }
                session.LastCall = DateTime.UtcNow;
                return session;
            }
        }

        public void Close(string sessionId)
        {
            lock (sessions) sessions.Remove(sessionId);
        }
    }

    public class Session
    {
        public AdminRecord Admin;
        public TimeSpan Timeout;
        public DateTime LastCall;
    }
}
