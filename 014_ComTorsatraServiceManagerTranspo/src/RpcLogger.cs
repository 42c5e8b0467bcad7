/*
 * A trace listener that sends JSON-RPC trace events to the RPC debug log. Each event passes the
 * filter first, then is formatted with the service URL in front, with password values masked in a
 * lone JObject argument.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Logging;
using Newtonsoft.Json.Linq;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class RpcLogger : TraceListener
    {
        readonly string serviceUrl;
        public RpcLogger(Uri serviceUri)
        {
            serviceUrl = serviceUri.ToString();
            Filter = new LogTraceFilter();
        }

        public override void Write(string message)
        {
            Logger.Instance.GetLog(AppConstants.LogName_RPC).debug(message);
        }

        public override void WriteLine(string message)
        {
            Write(message + "\r\n");
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            // The base filter check is skipped because TraceEvent is overridden, so it is applied
            // here, and only Verbose events continue.
            if (!Filter.ShouldTrace(eventCache, source, eventType, id, format, args, null, null))
            {
                return;
            }

            var innerMessage = string.Format(CultureInfo.InvariantCulture, format, HidePassword(args));

            // Literal backslash-n sequences in the formatted text become real line breaks.
            WriteLine(serviceUrl + "\r\n" + innerMessage.Replace("\\n", "\r\n"));
        }

        static object[] HidePassword(object[] args)
        {
            // Only a single JObject argument is inspected. It is deep-cloned, so masking never
            // changes the object that is actually sent.
            if (args.Length != 1) return args;

            if (!(args[0] is JObject jObject))
            {
                return args;
            }

            // "$..password" matches password properties at any nesting depth.
            if (jObject.SelectTokens("$..password").Any() == false)
            {
                return args;
            }

            var result = jObject.DeepClone();

            foreach (var token in result.SelectTokens("$..password"))
            {
                token.Replace(new JValue("*****"));
            }

            return new object[]{result}; 
        }
    }
}
