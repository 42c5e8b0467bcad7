/*
 * Performs one named service method on each server through a service controller and turns the
 * reply into business objects. CallService checks the login and builds the argument list: the
 * session id first, then each parameter reduced to the server's fragment and transport form. It
 * then calls the method and hands the result to the subclass's AdaptResult under a lock. A reply
 * saying the session was not found triggers a re-login and one retry. Other remote errors become
 * LogicException or ServerException for BaseMethodCall to map, and CreateObjects turns transport
 * objects into business objects through BLObjectsFactory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;
using StreamJsonRpc;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    public abstract class BaseServiceMethodCall : BaseMethodCall, IDisposable
    {
        private const String BAD_LOGIN = "[BAD_LOGIN]";
        private const String INVALID_LOGIN = "Invalid login or password.";
        private const String SERVER_ERROR = "Error while calling server. Server internal error";
        private const String SESSION_NOT_FOUND = "[SESSION_NOT_FOUND]";
        private const String UNKNOWN_SERVER_CALL_ERROR = "Unknown error while calling server.";
        /// <summary>
        /// Holds the controller from the most recent GetService call on any server, and abort and
        /// Dispose act on that one.
        /// </summary>
        private WebServiceController serviceController;

        protected BaseServiceMethodCall(MethodId method, Object[] parameters, IReadOnlyList<Type> returnTypes, IServer server)
            : this(method, parameters, returnTypes, new[] { server })
        {
        }

        protected BaseServiceMethodCall(MethodId method, Object[] parameters, Type returnType, IServer server)
            : this(method, parameters, new[] { returnType }, new[] { server })
        {
        }

        protected BaseServiceMethodCall(MethodId method, Type returnType, IServer server)
            : this(method, null, new[] { returnType }, new[] { server })
        {
        }

        protected BaseServiceMethodCall(MethodId method, IServer server)
            : this(method, null, null, new[] { server })
        {
        }

        protected BaseServiceMethodCall(MethodId method, Object[] parameters, IServer server)
            : this(method, parameters, null, new[] { server })
        {
        }
    
        /// <summary>
        /// Every other constructor funnels here. Each server is cast to ServerConnect, so an
        /// IServer of another type fails with InvalidCastException. Null returnTypes lets the
        /// factory build every registered business type.
        /// </summary>
        protected BaseServiceMethodCall(MethodId method, Object[] parameters, IReadOnlyList<Type> returnTypes,
            IReadOnlyList<IServer> servers) : base(servers.Cast<ServerConnect>().ToList())
        {
            Method = method;
            Parameters = parameters;
            ReturnObjectsTypes = returnTypes;
        }

        public MethodId Method { get; }
        protected IReadOnlyList<Type> ReturnObjectsTypes { get; }
        /// <summary>
        /// When true, the server's SessionGUID is sent as the first argument, ahead of Parameters.
        /// </summary>
        protected bool SendIdSession { get; set; } = true;

        protected override void CallService(ServerConnect server)
        {
            // Writes a description of the server being called into the shared UserGUIContext
            // records; each call overwrites the entry.
            UserGUIContext.Records[UserGUIContext.SERVER] = $"{server.ServerName} (Url: {server.Url}, User: {server.LoginName})";

            String methodName = Method.Caption;
            // Calls are refused unless the server is authorized, except while it is in its login
            // process.
            if (!server.InLoginProcess && !server.IsAuthorized)
            {
                throw new ServerException("You are not logged in.", methodName, server.ServerName, string.Empty);
            }

            var serviceParameters = PrepareServiceParameters(server);
            object resultObject = null;
            try
            {
                serviceController = SMServicesFactory.GetService(server.Url, Method.ServiceType);
                resultObject = serviceController.CallMethod(methodName, serviceParameters);
                // A successful reply clears the server's session-touch error flag.
                server.HasSessionTouchError = false;
            }
            catch (ThreadAbortException)
            {
            }
            catch (WebException)
            {
                // Network and argument errors pass unchanged to BaseMethodCall.Call, which turns
                // WebException into ConnectionException.
                throw;
            }
            catch (MethodArgumentException)
            {
                throw;
            }
            catch (RemoteInvocationException exception)
            {
                // This may return a retried result after re-login, or null; either value still
                // goes to AdaptResult.
                resultObject = ProcessRemoteInvocationException(server, exception);
            }
            catch (Exception ex)
            {
                throw new TorsatraException($"{UNKNOWN_SERVER_CALL_ERROR}\r\nServer : {server.ServerName}\r\nMethod : {methodName}\r\n", ex);
            }
            // The per-server sessions adapt their results on their own threads into the shared
            // result lists, so one at a time.
            lock (returnedObjects)
                AdaptResult(resultObject, server);
        }

        protected virtual object ProcessRemoteInvocationException(ServerConnect server, RemoteInvocationException exception)
        {
            // Re-login happens only when the updater reports that no session-timeout reset is
            // needed and the message carries SESSION_NOT_FOUND. Methods listed in NoReLoginMethods
            // get null instead of a retry.
            if (ServerSessionUpdater.Instance.NeedResetSessionTimeout(server) == false && IsSessionClosed(exception))
            {
                server.ReLogin();
                if (NoReLoginMethods.Methods.Contains(Method) == false)
                {
                    return RecallServiceAfterReLogin(server);
                }
                else { return null; }
            }

            if (IsInvalidLogin(exception))
            {
                throw new LogicException(INVALID_LOGIN);
            }

            // The exception carries a freshly prepared argument list for this server.
            throw new ServerException(SERVER_ERROR, Method.Caption, server.ServerName, exception, PrepareServiceParameters(server));
        }

        /// <summary>
        /// Makes a single retry: any failure here is thrown, not retried again. The query id in
        /// filter parameters is cleared and the arguments are rebuilt, so the second request uses
        /// the server's current SessionGUID and no query id.
        /// </summary>
        private Object RecallServiceAfterReLogin(ServerConnect server)
        {
            SetQueryIdInParameters(null);
            var parameters = PrepareServiceParameters(server);
            String methodName = Method.Caption;
            try
            {
                serviceController = SMServicesFactory.GetService(server.Url, Method.ServiceType);
                var obj = serviceController.CallMethod(methodName, parameters);
                server.HasSessionTouchError = false;
                return obj;
            }
            catch (WebException)
            {
                throw;
            }
            catch (RemoteInvocationException exception)
            {
                throw new ServerException(SERVER_ERROR, methodName, server.ServerName, exception, parameters);
            }
            catch (Exception e)
            {
                throw new TorsatraException($"Unknown error while calling server. Recall error.\r\n", e);
            }
        }

        /// <summary>
        /// Example: with SendIdSession true and Parameters {filter, 5}, the result is {SessionGUID,
        /// prepared filter, prepared 5}; with Parameters null it is just {SessionGUID}. With
        /// SendIdSession false, Parameters must be non-null or Select throws.
        /// </summary>
        private object[] PrepareServiceParameters(ServerConnect server)
        {
            if (SendIdSession)
            {
                if (Parameters != null)
                {
                    var serviceParameters = new List<Object>
                    {
                        server.SessionGUID
                    };
                    serviceParameters.AddRange(Parameters.Select(param => PrepareParameter(param, server)));
                    return serviceParameters.ToArray();
                }
                return new object[] { server.SessionGUID };
            }
            return Parameters.Select(param => PrepareParameter(param, server)).ToArray();
        }

        /// <summary>
        /// Order matters here: the per-server fragment is taken first, then converted to its
        /// transport form, then passed to PostPrepareParameter for subclasses.
        /// </summary>
        private object PrepareParameter(object param, IServer server)
        {
            var preparedParam = GetOnlyNeededPart(param, server);
            if (preparedParam is ITransportable transportable)
            {
                preparedParam = transportable.GetTransport();
            }
            return PostPrepareParameter(preparedParam);
        }

        /// <summary>
        /// Only the first parameter that matches one of the three filter types gets the id, and the
        /// types are tested in this order for each parameter. Returns false when nothing matches or
        /// Parameters is null.
        /// </summary>
        protected bool SetQueryIdInParameters(String queryId)
        {
            if (Parameters == null)
            {
                return false;
            }
            foreach (object parameter in Parameters)
            {
                if (parameter is BLBaseFilter transportFilter)
                {
                    transportFilter.SetQuery(queryId);
                    return true;
                }

                if (parameter is TIdListFilter filter)
                {
                    filter.queryId = queryId;
                    return true;
                }
                if (parameter is TBaseFilter baseFilter)
                {
                    baseFilter.queryId = queryId;
                    return true;
                }
            }
            return false;
        }

        protected virtual object PostPrepareParameter(object param)
        {
            return param;
        }
        /// <summary>
        /// An IFragmented parameter is replaced by this server's part. A missing fragment throws
        /// LogicException, which ends the call for that server.
        /// </summary>
        private static object GetOnlyNeededPart(object param, IServer server)
        {
            if (param is IFragmented fragmentedParam)
            {
                var fragment = fragmentedParam.GetFragment(server);
                if (fragment == null)
                {
                    throw new LogicException($"Fragment not found. Object {param.GetType().Name}, Server  {server.ServerName}");
                }
                return fragment;
            }
            return param;
        }

        /// <summary>
        /// With ReturnObjectsTypes set, each listed type is tried, types not paired with the
        /// transport are dropped, and an unregistered transport throws. Without it, all registered
        /// types are built, and an unregistered transport comes back as is in a one-item list.
        /// </summary>
        private IReadOnlyList<object> CreateObject(object transport, IServer server)
        {
            if (ReturnObjectsTypes != null)
            {
                return ReturnObjectsTypes.Select(type => BLObjectsFactory.Instance.CreateBlObject(type, transport, server))
                    .Where(newObj => newObj != null).ToList();
            }
            var result = BLObjectsFactory.Instance.CreateBlObjects(transport, server);
            if (result != null)
            {
                return result;
            }
            return new List<Object> { transport };
        }

        /// <summary>
        /// Null input gives an empty list. Each transport may yield zero, one or several objects,
        /// and they are flattened in order.
        /// </summary>
        protected IReadOnlyList<Object> CreateObjects(IReadOnlyList<object> transportObjects, IServer server)
        {
            if (transportObjects == null)
            {
                return new List<Object>();
            }
            var result = new List<Object>();
            foreach (var transportObject in transportObjects)
            {
                result.AddRange(CreateObject(transportObject, server));
            }
            return result;
        }

        public static Boolean IsSessionClosed(Exception exception)
        {
            return IsError(SESSION_NOT_FOUND, exception);
        }

        private static Boolean IsInvalidLogin(Exception exception)
        {
            return IsError(BAD_LOGIN, exception);
        }

        protected abstract void AdaptResult(Object resultObject, ServerConnect server);

        /// <summary>
        /// Aborts the per-server sessions first, then the current service request, then releases
        /// the controller.
        /// </summary>
        protected override void OnAbort()
        {
            base.OnAbort();
            serviceController?.AbortService();
            Dispose(); 
        }

        protected override void OnEnd()
        {
            base.OnEnd();
            Dispose();
        }

        public void Dispose()
        {
            if (serviceController != null)
            {
                serviceController.Dispose();
                serviceController = null;
            }
        }
    }
}
