// Stand-in for the platform's server: answers JSON-RPC 2.0 POSTs to
// http://127.0.0.1:<port>/smservices/jsonrpc/<service>, with named (or positional) arguments,
// reading and writing the TransportLayer types as the client does (its SerializationBinder,
// $type short names, UTC dates). A call with a sessionId argument needs an open session. It also
// answers GETs of the plain JSON files added to it (revision.server.json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.TransportLayer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn.Server
{
    public class JsonRpcHttpServer
    {
        private const string SERVICES_PATH = "/smservices/jsonrpc/";
        private const string SESSION_ID = "sessionId";

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, object> services = new Dictionary<string, object>();
        private readonly Dictionary<string, object> files = new Dictionary<string, object>();
        private readonly Sessions sessions;
        private readonly JsonSerializer serializer = new JsonSerializer
        {
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
            SerializationBinder = new SerializationBinder(),
            TypeNameHandling = TypeNameHandling.Objects,
            Converters = { new ByteArrayConverter() }
        };

        public JsonRpcHttpServer(int port, Sessions sessions)
        {
            this.sessions = sessions;
            Url = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(Url);
        }

        public string Url { get; }

        public void AddService(string name, object service) => services.Add(name, service);

        /// <summary>Answers a GET of the path with the content as plain JSON.</summary>
        public void AddFile(string path, object content) => files.Add(path, content);

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop() => listener.Close();

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                var path = context.Request.Url.AbsolutePath;
                if (context.Request.HttpMethod == "GET" && files.TryGetValue(path, out var file))
                {
                    Write(response, "application/json; charset=utf-8", JsonConvert.SerializeObject(file));
                    return;
                }
                if (context.Request.HttpMethod != "POST" || !path.StartsWith(SERVICES_PATH)
                    || !services.TryGetValue(path.Substring(SERVICES_PATH.Length), out var service))
                {
                    response.StatusCode = 404;
                    return;
                }

                JObject request;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    request = JObject.Parse(reader.ReadToEnd());
                }
                var reply = Invoke(service, request);
                // A notification (no id) gets no reply.
                if (request["id"] == null)
                {
                    response.StatusCode = 204;
                    return;
                }
                Write(response, "application/json-rpc; charset=utf-8", reply.ToString(Formatting.None));
            }
            finally
            {
                response.Close();
            }
        }

        private static void Write(HttpListenerResponse response, string contentType, string text)
        {
            var body = Encoding.UTF8.GetBytes(text);
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }

        private JObject Invoke(object service, JObject request)
        {
            var reply = new JObject { ["jsonrpc"] = "2.0", ["id"] = request["id"] };
            var methodName = (string)request["method"];
            var method = service.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                                .FirstOrDefault(m => m.Name == methodName);
            if (method == null)
            {
                reply["error"] = Error(-32601, $"Method not found: {methodName}");
                return reply;
            }
            try
            {
                var arguments = method.GetParameters().Select((p, i) => Argument(request["params"], p, i)).ToArray();
                var sessionIndex = Array.FindIndex(method.GetParameters(), p => p.Name == SESSION_ID);
                if (sessionIndex >= 0)
                {
                    sessions.Check((string)arguments[sessionIndex]);
                }
                var task = (Task)method.Invoke(service, arguments);
                task.GetAwaiter().GetResult();
                var result = method.ReturnType.IsGenericType ? task.GetType().GetProperty("Result").GetValue(task) : null;
                reply["result"] = result == null ? JValue.CreateNull() : JToken.FromObject(result, serializer);
            }
            catch (Exception e)
            {
                var error = e is TargetInvocationException ? e.InnerException : e;
                reply["error"] = error is ServerLogicException
                    ? Error(-32000, error.Message)
                    : Error(-32603, new ServerLogicException("INTERNAL_ERROR", error.Message).Message);
            }
            return reply;
        }

        private object Argument(JToken parameters, ParameterInfo parameter, int index)
        {
            var token = parameters is JArray array
                ? (index < array.Count ? array[index] : null)
                : parameters?[parameter.Name];
            if (token == null || token.Type == JTokenType.Null)
            {
                return parameter.ParameterType.IsValueType ? Activator.CreateInstance(parameter.ParameterType) : null;
            }
            return token.ToObject(parameter.ParameterType, serializer);
        }

        private static JObject Error(int code, string message) => new JObject { ["code"] = code, ["message"] = message };
    }
}
