/*
 * Builds a typed JSON-RPC client proxy for a service interface and lets callers invoke its methods
 * by name. The constructor derives the endpoint URL, sets up the JSON serializer, wires an HTTP
 * message handler and trace logging, then attaches the proxy and starts listening. Call finds the
 * interface method by reflection, optionally checks the arguments in test mode, invokes the proxy
 * and awaits the task it returns. MethodCallChecker does that test-mode check, and LogTraceFilter
 * lets only verbose events through to RpcLogger.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Logging;
using Com.Torsatra.ServiceManager.Config.Settings;
using Microsoft.VisualStudio.Threading;
using Newtonsoft.Json;
using StreamJsonRpc;
using StreamJsonRpc.Protocol;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public abstract class JsonRpcService<T> : IWebService where T: class
    {
        readonly T service;
        const string SERVICES_PATH = "smservices/jsonrpc";

        protected JsonRpcService(string url, string serviceName)
        {
            // Any path in url is replaced by the services path plus serviceName, while scheme,
            // host and port are kept.
            var uriBuilder = new UriBuilder(url) {Path = Path.Combine(SERVICES_PATH, serviceName)};
            Uri serviceUri = uriBuilder.Uri;

            var client = new HttpClient();

            var jsonMessageFormatter = new JsonMessageFormatter();
            jsonMessageFormatter.JsonSerializer.DateTimeZoneHandling = DateTimeZoneHandling.Utc;
            jsonMessageFormatter.JsonSerializer.Converters.Add(new ByteArrayConverter());
            // With TypeNameHandling.Objects, a $type is written for each object. The custom binder
            // keeps that to the bare type name and resolves incoming names within the
            // transport-object namespace.
            jsonMessageFormatter.JsonSerializer.SerializationBinder = new SerializationBinder();
            jsonMessageFormatter.JsonSerializer.TypeNameHandling = TypeNameHandling.Objects;

            var handler = new HttpClientMessageHandler(client, serviceUri, jsonMessageFormatter);

            var jsonRpc = new JsonRpc(handler);

            var rpcLogger = new RpcLogger(serviceUri);
            jsonRpc.TraceSource.Listeners.Add(rpcLogger);
            // The switch passes every level, so LogTraceFilter inside RpcLogger is what limits
            // logging to Verbose events.
            jsonRpc.TraceSource.Switch.Level = SourceLevels.All;
            // The proxy sends each call's parameters as a named-argument object, not a positional
            // array.
            var options = new JsonRpcProxyOptions { ServerRequiresNamedArguments = true };
            service = jsonRpc.Attach<T>(options);

            jsonRpc.StartListening();
        }

        /// <summary>
        /// The named method must return a Task, because the invoke result is cast to Task. The
        /// entries of paramList must follow the method's parameter order. The awaited result is
        /// returned as object.
        /// </summary>
        public async Task<object> Call(string methodName, object[] paramList)
        {
            // In test mode, a mismatched argument list fails here with a message that lists the
            // candidate overloads.
            if (ClientSettingsConfig.Instance.IsTestMode)
            {
                MethodCallChecker.CheckParameters(typeof(T), methodName, paramList);
            }
            // GetMethod looks up by name only, so it throws AmbiguousMatchException if the
            // interface has overloads with that name.
            var method = typeof(T).GetMethod(methodName);
            if (method == null)
            {
                throw new MethodArgumentException(methodName);
            }
            // Errors from the remote call surface when the task is awaited.
            var task = (Task)method.Invoke(service, paramList);
            await task.ConfigureAwait(false);

            // dynamic reads Result from whatever Task<TResult> the proxy returned, without knowing
            // TResult at compile time.
            return ((dynamic)task).Result;
        }
    }

    public class LogTraceFilter : TraceFilter
    {
        public override bool ShouldTrace(TraceEventCache cache, string source, TraceEventType eventType, int id, string formatOrMessage,
                                         object[] args, object data1, object[] data)
        {
            return eventType == TraceEventType.Verbose;
        }
    }

    public class MethodArgumentException : TorsatraException
    {
        public MethodArgumentException(string msg) : base(msg)
        {
        }
    }

    public static class MethodCallChecker
    {
        /// <summary>
        /// Throws MethodArgumentException unless some public method of serviceType named methodName
        /// accepts the runtime types of the arguments.
        /// </summary>
        public static void CheckParameters(Type serviceType, string methodName, object[] objects)
        {
            var candidateMethods = serviceType.GetMethods()
                                      .Where(m => m.Name == methodName).ToList();

            // A null argument has no runtime type, so it becomes null here and matches any
            // parameter in IsCorrectAlternative.
            var parameterTypes = objects.Select(o => o != null ? o.GetType() : null).ToList();

            if (candidateMethods == null || !candidateMethods.Any())
            {
                throw new MethodArgumentException("Cannot find method: " + CreateMethodSignature(methodName, parameterTypes));
            }

            var correctAlternativeFound = false;

            // Each candidate's signature is appended as it is checked. The message is thrown only
            // when no candidate matches, so by then it lists every candidate.
            var message = $"Cannot resolve method {CreateMethodSignature(methodName, parameterTypes)}. \r\nCandidates are: \r\n";

            foreach (var methodInfo in candidateMethods)
            {
                message += GetMethodSignature(methodInfo);
                correctAlternativeFound = IsCorrectAlternative(methodInfo, parameterTypes);

                if (correctAlternativeFound) break;
            }

            if (!correctAlternativeFound)
            {
                throw new MethodArgumentException(message);
            }
        }

        static string GetMethodSignature(MethodBase method)
        {
            var name = method.Name;

            var types = method.GetParameters().Select(pi => pi.ParameterType);

            return CreateMethodSignature(name, types);
        }

        static string CreateMethodSignature(string methodName, IEnumerable<Type> objTypes)
        {
            // string.Join uses Type.ToString, which gives for example "Login(System.String,
            // System.Int32)". A null type becomes an empty entry.
            var stringTypes = string.Join(", ", objTypes);

            return $"{methodName}({stringTypes})";
        }

        /// <summary>
        /// First the counts must match. Then each argument type passes if it is null, equal to or
        /// derived from the parameter type, or a value type whose Nullable form is the parameter
        /// type.
        /// </summary>
        static bool IsCorrectAlternative(MethodInfo methodInfo, IList<Type> objTypes)
        {
            var parameterInfo = methodInfo.GetParameters();
            var parameterCount = parameterInfo.Length;

            if (objTypes.Count != parameterCount)
            {
                return false;
            }

            for (int i = 0; i < parameterCount; i++)
            {
                var paramType = parameterInfo[i].ParameterType;

                var objType = objTypes[i];

                if (objType == null) continue;

                // IsSubclassOf follows base classes only, not implemented interfaces.
                if (objType == paramType || objType.IsSubclassOf(paramType)) continue;

                if (objType.IsValueType == false)
                {
                    return false;
                }

                // Example: a boxed int? argument has the runtime type Int32, and here it matches a
                // parameter of type Nullable<Int32>.
                var nullableObjType = typeof (Nullable<>).MakeGenericType(new[]{objType});

                if (paramType == nullableObjType) continue;

                return false;
            }

            return true;
        }
    }
}
