/*
 * Builds a text snapshot of the machine, user, logged servers and GUI state. The static
 * constructor builds the environment part only once, so its IP address and timestamps describe the
 * moment the class was first used. GetText reads LoggedServers and Records again on each call.
 * Both are shared mutable collections that other code fills.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Com.Torsatra.ServiceManager.General
{
    public static class UserGUIContext
    {
        public static string SERVER = "Server";
        public static string EXPLORER = "Explorer";
        public static string REPORT = "Report";
        public static string FILTER = "Filter";
        public static string ACTION = "Action";
        /// <summary>
        /// This is a Hashtable, so GetText prints entries in its enumeration order, which is not
        /// guaranteed to match insertion order.
        /// </summary>
        public static Hashtable Records = new Hashtable();
        // Cache environment information
        private static readonly string environment;
        /// <summary>
        /// The values hold the server text; the object keys never appear in GetText.
        /// </summary>
        private static readonly IDictionary<object, string> loggedServers;

        public static IDictionary<object, string> LoggedServers
        {
            get
            {
                return loggedServers;
            }
        }
        static UserGUIContext()
        {
            // Cache environment informations
            StringBuilder environmentBuilder = new StringBuilder();
            environmentBuilder.AppendLine("Environment:");
            try
            {
                // Add the ip of the machine executing the GUI
                foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    // Only the first IPv4 address is recorded; IPv6 addresses are skipped.
                    if (address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        environmentBuilder.AppendLine("IP: " + address);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                // A failed lookup is written into the text instead of propagating, so type
                // initialization does not fail on it.
                environmentBuilder.AppendLine("Couldn't get IP: " + e.Message);
            }
            environmentBuilder.Append("Computer: ");
            string domain = Environment.UserDomainName;
            if (!string.IsNullOrEmpty(domain))
            {
                environmentBuilder.Append(domain + "\\");
            }
            environmentBuilder.AppendLine(Environment.MachineName);
            environmentBuilder.AppendLine("User: " + Environment.UserName);
            environmentBuilder.AppendLine("Utc Timestamp: " + DateTime.UtcNow.ToString("o"));
            environmentBuilder.AppendLine("Local Timestamp: " + DateTime.Now.ToString("o"));
            environment = environmentBuilder.ToString();

            loggedServers = new Dictionary<object, string>();
        }

        public static string GetText()
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(environment);
            // When no server is recorded, the logged-servers heading and its trailing blank line
            // are left out.
            if (loggedServers.Count > 0)
            {
                text.AppendLine("Logged servers:");
                foreach (string connectedServer in loggedServers.Values)
                {
                    text.AppendLine(connectedServer);
                }
                text.AppendLine();
            }
            text.AppendLine("User GUI state:");
            foreach (DictionaryEntry entry in Records)
            {
                // A null value prints as nothing after the colon.
                text.AppendLine($"{entry.Key?.ToString()}: {entry.Value?.ToString()}");
            }
            return text.ToString();
        }
    }
}
