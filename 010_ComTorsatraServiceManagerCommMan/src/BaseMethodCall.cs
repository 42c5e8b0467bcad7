/*
 * Runs one remote method against a list of servers, either synchronously through Call or on a
 * session thread through StartAsync. Subclasses supply CallService for a single server. The
 * private Call(server) wraps it and turns transport and server failures into the application's
 * exception types. In async mode, OnProcess starts one MethodCallSession per server, waits until
 * each has removed itself from currentSessions, and raises CallFailed if any error was recorded.
 * Adds to errorList and changes to currentSessions take the list's own lock, because the session
 * threads share them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.TransportLayer;
using JetBrains.Annotations;
using StreamJsonRpc;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    public abstract class BaseMethodCall : SessionThread
    {
        private const String APP_ERROR = "SIRIUS_ERROR [";
        private const String INTERNAL_ERROR = "[INTERNAL_ERROR]";
        private readonly List<ServerConnect> servers;
        private readonly List<Exception> errorList;
        protected readonly List<Object> returnedObjects;
        private readonly List<MethodCallSession> currentSessions = new List<MethodCallSession>();
        /// <summary>
        /// Starts true, so errors are pushed to MessageHelper only for async runs. Call sets it to
        /// false, and nothing sets it back for this instance.
        /// </summary>
        private Boolean isAsyncMode = true;

        protected BaseMethodCall(IReadOnlyList<ServerConnect> servers)
        {
            if (servers == null || !servers.Any())
            {
                throw new ArgumentException("servers can't be null or empty");
            }
            this.servers = servers.ToList();
            errorList = new List<Exception>();
            returnedObjects = new List<Object>();
            // Ids come from a process-wide locked counter, so each instance gets a distinct
            // CallId.
            CallId = CallIdSequencer.GetNext();
            // Raised from the base constructor, before any derived constructor body runs. Handlers
            // therefore see a call whose subclass-set values, such as Parameters, are not assigned
            // yet.
            CallCreated?.Invoke(this);
        }

        public BLBaseGUID CallId { get; }
        public Object[] Parameters { get; protected set; }
        public IReadOnlyList<ServerConnect> Servers => servers.AsReadOnly();
        public IReadOnlyList<Exception> ErrorList => errorList.AsReadOnly();
        public IReadOnlyList<Object> ReturnedObjects => returnedObjects.AsReadOnly();

        public static event Action<BaseMethodCall> CallCreated;
        public event Action<BaseMethodCall> CallStarted;
        public event Action<BaseMethodCall> CallCompleted;
        public event Action<BaseMethodCall> CallFailed;

        public void StartAsync()
        {
            StartSession();
        }

        /// <summary>
        /// Servers are called one after another on the caller's thread. An exception from one
        /// server leaves the loop, so later servers are not called, and the finally block still
        /// raises CallCompleted. Results and errors from a previous run are cleared first.
        /// </summary>
        public void Call()
        {
            isAsyncMode = false;
            returnedObjects.Clear();
            errorList.Clear();

            CallStarted?.Invoke(this);
            try
            {
                foreach (var server in servers)
                {
                    Call(server);
                }
            }
            finally
            {
                CallCompleted?.Invoke(this);
            }
        }

        /// <summary>
        /// Reporting is skipped for synchronous calls, whose caller receives the exception itself,
        /// and while the server is logging in.
        /// </summary>
        protected void ProcessErrorAsync(Exception exception, ServerConnect server)
        {
            if (isAsyncMode && !server.InLoginProcess)
            {
                MessageHelper.ProcessErrorAsync(exception);
            }
        }

        /// <summary>
        /// Maps exceptions for one server. A ServerException whose text has the APP_ERROR marker
        /// but not INTERNAL_ERROR becomes a logic exception through LogicErrorUtils. Other server
        /// errors are recorded and rethrown, and network errors become ConnectionException.
        /// LogicException passes through, and anything else is wrapped in TorsatraException. Only
        /// thread aborts and non-logic server errors are added to errorList.
        /// </summary>
        private void Call(ServerConnect server)
        {
            try
            {
                CallService(server);
            }
            catch (ThreadAbortException exception)
            {
                lock (errorList)
                    errorList.Add(exception);
            }
            catch (ServerException exception)
            {
                if (IsLogicError(exception) && !IsInternalError(exception))
                {
                    var newEx = LogicErrorUtils.GetExceptionByServerException(exception);
                    ProcessErrorAsync(newEx, server);
                    throw newEx;
                }
                lock (errorList)
                    errorList.Add(exception);
                ProcessErrorAsync(exception, server);
                throw;
            }
            catch (WebException exception)
            {
                throw new ConnectionException($"Unable connect to service. Network connection error.\n{exception.Message}", exception);
            }
            catch (LogicException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new TorsatraException("Error in connection layer", e);
            }
        }

        protected abstract void CallService(ServerConnect server);

        protected virtual MethodCallSession CreateMethodCallSession(ServerConnect server)
        {
            return new MethodCallSession(this, server);
        }

        protected override void OnProcess()
        {
            base.OnProcess();
            foreach (var server in servers)
            {
                var methodCallSession = CreateMethodCallSession(server);
                lock (currentSessions)
                    currentSessions.Add(methodCallSession);
                methodCallSession.StartSession();
            }
            // Polls every 250 ms without a lock. Each session leaves the list through
            // RemoveSession in its OnEnd or OnFailed, so this loop waits until every session has
            // ended one of those two ways.
            while (currentSessions.Count > 0)
            {
                Thread.Sleep(250);
            }
            // A recorded error from even one server marks the whole call as Break and raises
            // CallFailed.
            if (errorList.Any())
            {
                SetStatus(SessionThreadStatus.Break);
                RaiseCallFailed();
            }
        }

        protected override void OnStarting()
        {
            CallStarted?.Invoke(this);
            base.OnStarting();
        }

        protected override void OnEnd()
        {
            base.OnEnd();
            CallCompleted?.Invoke(this);
        }

        /// <summary>
        /// Handles failure of the outer session thread itself, rather than of a per-server session,
        /// and records it the same way.
        /// </summary>
        protected override void OnFailed(Exception exception)
        {
            lock (errorList)
                errorList.Add(exception);
            RaiseCallFailed();
        }

        private void RaiseCallFailed()
        {
            CallFailed?.Invoke(this);
        }

        /// <summary>
        /// Copies the list under the lock and aborts the sessions outside it, so sessions that
        /// remove themselves while being aborted do not change the list being iterated.
        /// </summary>
        protected override void OnAbort()
        {
            List<MethodCallSession> sessions;
            lock (currentSessions)
                sessions = currentSessions.ToList();
            foreach (var methodCallSession in sessions)
            {
                methodCallSession.Abort();
            }
        }

        private void RemoveSession(MethodCallSession session)
        {
            lock (currentSessions)
            {
                if (currentSessions.Contains(session) == false)
                {
                    return;
                }
                currentSessions.Remove(session);
            }
        }

        private static Boolean IsLogicError(ServerException exception)
        {
            return IsError(APP_ERROR, exception);
        }

        private static Boolean IsInternalError(ServerException exception)
        {
            return IsError(INTERNAL_ERROR, exception);
        }

        private static Boolean IsError(String errorCode, ServerException exception)
        {
            return IsError(errorCode, exception.ServerMessage);
        }

        protected static Boolean IsError(String errorCode, Exception exception)
        {
            return IsError(errorCode, exception.Message);
        }

        /// <summary>
        /// This is a plain substring test, so the marker may appear anywhere in the message; the
        /// comparison uses the current culture.
        /// </summary>
        private static Boolean IsError(String errorCode, String message)
        {
            return message.IndexOf(errorCode, StringComparison.CurrentCulture) >= 0;
        }

        /// <summary>
        /// Runs Call(server) for one server on its own session thread. When SessionThread reports a
        /// failure through OnFailed, the exception goes into the owner's errorList.
        /// </summary>
        protected class MethodCallSession : SessionThread
        {
            public MethodCallSession(BaseMethodCall methodCall, ServerConnect server)
            {
                MethodCall = methodCall;
                Server = server;
            }

            protected BaseMethodCall MethodCall { get; }
            protected ServerConnect Server { get; }

            protected override void OnProcess()
            {
                base.OnProcess();
                MethodCall.Call(Server);
            }

            protected override void OnEnd()
            {
                base.OnEnd();
                // Leaving currentSessions is what lets the owner's wait loop in OnProcess finish.
                MethodCall.RemoveSession(this);
            }

            protected override void OnFailed(Exception exception)
            {
                // Writes to the owner's errorList from this thread while other sessions may do the
                // same, so the add takes the list's lock.
                lock (MethodCall.errorList)
                    MethodCall.errorList.Add(exception);
                MethodCall.RemoveSession(this);
            }
        }
    }
}
