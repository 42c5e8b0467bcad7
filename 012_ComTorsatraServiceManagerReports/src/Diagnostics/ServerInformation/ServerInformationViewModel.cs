/*
 * View model for the server information window. Load refreshes the service and formats the
 * displayed HTML from resource format strings. It also precomputes the HTML and plain-text strings
 * that CopyCommand later places on the clipboard through CopyingHtmlToClipboard. The displayed
 * revision and branch are captured from the connection at construction, while the copied strings
 * use the service's own properties.
 */
using System.Text;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Diagnostics.ServerInformation
{
    internal class ServerInformationViewModel : BaseLoadingViewModel, ILoadViewModel
    {
        private readonly ServerInformationService serverInformationService;
        /// <summary>
        /// Captured once in the constructor; later changes on the connection do not reach these
        /// fields.
        /// </summary>
        private readonly string serverRevision;
        private readonly string serverBranch;

        private string htmlToXamlServerInfo;
        private string serverInfoHtmlString;
        private string serverInfoHtmlPlainText;

        public ServerInformationViewModel(ServerConnect server, ServerInformationService serverInformationService)
        {
            this.serverInformationService = serverInformationService;
            serverRevision = server.ServerRevision;
            serverBranch = server.ServerBranch;

            CopyCommand = new DelegateCommand(CopyToClipboard);
        }

        public ICommand CopyCommand { get; }

        public string HtmlToXamlServerInfo
        {
            get => htmlToXamlServerInfo;
            set => SetPropertyValue(ref htmlToXamlServerInfo, value);
        }

        public void Load()
        {
            // Runs first so the URL parts and client version read below are current; the two
            // string builders call it again themselves.
            serverInformationService.SetServerInfo();

            var serverUrl = serverInformationService.ServerUrl;
            var sMBranch = serverInformationService.SMBranch;
            var sMVersion = serverInformationService.SMVersion;

            var cutServerUrl = serverInformationService.CutServerUrl;

            serverInfoHtmlString = serverInformationService.GetServerInfoHtmlString();
            serverInfoHtmlPlainText = serverInformationService.GetServerInfoHtmlPlainText();

            var innerHtml = new StringBuilder();
            // Each format after the style receives exactly two arguments in the order shown, so a
            // resource string referencing an index above {1} makes AppendFormat throw
            // FormatException.
            innerHtml.Append(Properties.Resources.SERVER_INFORMATION_STYLE)
                .AppendFormat(Properties.Resources.SERVER_URL_FORMAT, serverUrl, cutServerUrl)
                .AppendFormat(Properties.Resources.SERVER_REVISION_BRANCH_FORMAT, serverRevision, serverBranch)
                .AppendFormat(Properties.Resources.SM_VERSION_BRANCH_FORMATT, sMVersion, sMBranch);
            HtmlToXamlServerInfo = innerHtml.ToString();
        }

        private void CopyToClipboard()
        {
            // Uses the strings from the last Load. Before any Load both are null, and a null HTML
            // string becomes an empty fragment.
            new CopyingHtmlToClipboard().CopyToClipboard(serverInfoHtmlString, serverInfoHtmlPlainText);
        }
    }
}
