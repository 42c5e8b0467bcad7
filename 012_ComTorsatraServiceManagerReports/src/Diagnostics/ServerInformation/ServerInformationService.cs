/*
 * Gathers details about the connected server and this client for display. Host, revision, branch
 * and vendor come from the connection; client version and branch come from AutoUpdaterConfig; a
 * build-job link is derived from the host. SetServerInfo fills the derived properties and is
 * re-run at the start of both string builders, so each call reflects the current config and
 * settable properties. GetServerInfoHtmlString returns linked HTML, and GetServerInfoHtmlPlainText
 * returns a single text line.
 */
using System;
using System.Text;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Diagnostics.ServerInformation
{
    public class ServerInformationService
    {
        public string ServerUrl { get; }

        public string CutServerUrl { get; private set; }

        /// <summary>
        /// Copied from the connection but publicly settable; the revision, branch and vendor set
        /// here feed the next link and strings built.
        /// </summary>
        public string ServerRevision { get; set; }

        public string ServerBranch { get; set; }

        public string ServerVendor { get; set; }

        private string ServerHudsonUrl { get; set; }

        public string SMVersion { get; private set; }

        public string SMBranch { get; private set; }

        public ServerInformationService(CommManagers.ServerConnect serverConnect)
        {
            ServerUrl = serverConnect.Url;
            ServerRevision = serverConnect.ServerRevision;
            ServerBranch = serverConnect.ServerBranch;
            ServerVendor = serverConnect.ServerVendor;
        }

        public void SetServerInfo()
        {
            try
            {
                // Uri throws on a null or relative URL. The catch below then leaves this and the
                // later properties at their previous values.
                CutServerUrl = new Uri(ServerUrl).Host;

                var config = AutoUpdaterConfig.Instance;
                SMVersion = config.CurrentAppVersion;
                SMBranch = config.CurrentAppBranch;

                const string hudsonStr = ".corp.example";
                // Example: host "app.qa" followed by the suffix gives index 6, prefix "app.qa" and
                // environment "qa", the text after the last dot. A prefix without a dot is used
                // whole, because LastIndexOf returns -1 and the +1 makes the start 0.
                var hudsonIndex = CutServerUrl.IndexOf(hudsonStr, StringComparison.CurrentCultureIgnoreCase);
                if (hudsonIndex != -1)
                {
                    const string hudsonAvatar = "https://hudson.corp.example/job/";

                    var modifyServerUrl = CutServerUrl.Substring(0, hudsonIndex);
                    var serverEnv = modifyServerUrl.Substring(modifyServerUrl.LastIndexOf(".", StringComparison.CurrentCultureIgnoreCase) + 1);

                    // The job name joins environment, server branch and vendor with dots, e.g.
                    // "qa.main.v1".
                    ServerHudsonUrl = hudsonAvatar + serverEnv + "." + ServerBranch + "." + ServerVendor;
                }
                else
                {
                    // Hosts without the suffix get a fixed base link.
                    ServerHudsonUrl = "https://hudson.corp.example/";
                }
            }
            catch (Exception exception)
            {
                // Errors go to MessageHelper instead of propagating to the caller.
                MessageHelper.ProcessError(exception);
            }
        }

        public string GetServerInfoHtmlString()
        {
            SetServerInfo();

            string smNumber;
            // A null or "unknown" branch leaves smNumber empty, linking the base address. A branch
            // without a hyphen is used whole, e.g. "1234" gives "job/SM-1234". Otherwise only the
            // part before the first hyphen is kept, e.g. "1234-fix" gives "job/SM-1234".
            if (SMBranch == null || SMBranch == "unknown")
            {
                smNumber = "";
            }
            else if (SMBranch.IndexOf("-", StringComparison.CurrentCultureIgnoreCase) == -1)
            {
                smNumber = "job/SM-" + SMBranch;
            }
            else
            {
                var index = SMBranch.IndexOf("-", StringComparison.CurrentCultureIgnoreCase);
                smNumber = "job/SM-" + SMBranch.Substring(0, index);
            }

            var serverInfo = new StringBuilder();
            serverInfo.Append($"Server: <a href={ServerUrl}/revision.htm>{CutServerUrl}</a> r{ServerRevision} <a href={ServerHudsonUrl}>@{ServerBranch} </a><br/>\n")
                .Append($"SM: v{SMVersion} <a href=\"https://hudson.corp.example/{smNumber}\">@{SMBranch}</a>");

            return serverInfo.ToString();
        }

        public string GetServerInfoHtmlPlainText()
        {
            SetServerInfo();

            var serverInfo = new StringBuilder();
            serverInfo.Append($"Server: {CutServerUrl} r{ServerRevision} @{ServerBranch} SM: v{SMVersion} @{SMBranch}");

            return serverInfo.ToString();
        }
    }
}
