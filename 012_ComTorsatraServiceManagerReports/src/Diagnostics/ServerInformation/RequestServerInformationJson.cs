/*
 * Fetches revision.server.json from a server and exposes its revision, branch and vendor values.
 * RequestToServer must be awaited before the three properties are read. They start null, and any
 * failure is logged instead of thrown, leaving them unchanged.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Logging;
using Newtonsoft.Json.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Diagnostics.ServerInformation
{
    internal class RequestServerInformationJson
    {
        public RequestServerInformationJson(string serverUrl)
        {
            ServerUrl = serverUrl;
        }

        private string ServerUrl { get; }

        public string ServerRevision { get; private set; }

        public string ServerBranch { get; private set; }

        public string ServerVendor { get; private set; }

        public async Task RequestToServer()
        {
            try
            {
                var request = WebRequest.Create(ServerUrl + "/revision.server.json");
                // Sends the default credentials of the current security context.
                request.Credentials = CredentialCache.DefaultCredentials;

                var response = await request.GetResponseAsync();
                var dataStream = response.GetResponseStream();

                if (dataStream != null)
                {
                    var reader = new StreamReader(dataStream);
                    var line = reader.ReadToEnd();
                    reader.Close();
                    response.Close();

                    var json = JObject.Parse(line);
                    // A missing key gives a null token, which casts to a null string instead of
                    // throwing.
                    ServerRevision = (string)json["revision"];
                    ServerBranch = (string)json["branch"];
                    ServerVendor = (string)json["vendor"];
                }
            }
            catch (Exception exception)
            {
                var log = Logger.Instance.GetLog(AppConstants.LogName_Main);
                log.error("Error OnLogin", exception);
            }
        }
    }
}
