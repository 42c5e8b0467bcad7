/*
 * Builds the server explorer tree, with one root node per configured server, and keeps each node
 * in step with that server's login state. The constructor subscribes to the singleton login
 * manager. Each event is passed on only when this controller holds objects from that server, and
 * it is routed through MainManager to handlers that change node icons, errors and child nodes.
 * `initServers` records which servers currently have a built subtree, and the explorer tab text
 * lists only those names. Saving a summary either updates an existing server node or adds a new
 * node and registers the server; both paths persist the server list, while deleting asks for
 * confirmation first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Logging;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.Nodes;
using Com.Torsatra.ServiceManager.Reports.Common.Server;
using Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers;
using Com.Torsatra.ServiceManager.Reports.Diagnostics.ServerInformation;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;
using Com.Torsatra.ServiceManager.ReportsBase.Preferences;
using Com.Torsatra.ServiceManager.ReportsBase.Temporary;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems;

namespace Com.Torsatra.ServiceManager.Reports.Controllers
{
    public class BLServersController : BLControllerBaseSM
    {
        /// <summary>
        /// Server mapped to whether its subtree is built. Entries are set true by
        /// AddServerSummaryInfo and OnLogin and false by OnLogout, and this class never removes
        /// them. UpdateExplorerText reads only the true entries.
        /// </summary>
        private readonly IDictionary<IServer, bool> initServers = new Dictionary<IServer, bool>();

        public BLServersController()
            : base("ServerExplorer")
        {
            // ClearAll removes these same three handlers, so the subscription lists here and there
            // must change together.
            var loginLogoutManager = LoginLogoutManager.Instance;
            loginLogoutManager.LoginStarted += OnLoginStartedEvent;
            loginLogoutManager.LoginFailed += OnLoginFailedEvent;
            loginLogoutManager.BeforeLogout += OnBeforeLogoutEvent;

            LoadTools();

            PerformanceTracer.Instance.Trace(GetType().Name, "Init", "LoadTools - done");

            linksManager = new BLServersControllerLinksManager(this);
        }

        private void OnLoginFailedEvent(ServerConnect server, Exception exception, string message)
        {
            // The login manager raises events for every server, so this check drops servers that
            // have nothing in this controller.
            if (ContainsObjectFromServer(server))
                MainManager.InvokeLoginLogoutHandler<Exception, string>(OnLoginFailed, server, exception, message);
        }

        private void OnLoginStartedEvent(ServerConnect server)
        {
            if (ContainsObjectFromServer(server))
                MainManager.InvokeLoginLogoutHandler(OnLoginStarted, server);
        }

        private void OnBeforeLogoutEvent(ServerConnect server)
        {
            if (ContainsObjectFromServer(server))
                MainManager.InvokeLoginLogoutHandler(OnBeforeLogout, server);
        }

        private void OnBeforeLogout(ServerConnect server)
        {
            // Moves the selection off the server's subtree to the root node before logout goes
            // ahead.
            TreeNavigatorViewModel.SelectedNode = GetRootNode();
        }

        /// <summary>
        /// Unsubscribes from the singleton so a cleared controller no longer reacts to login
        /// events.
        /// </summary>
        protected override void ClearAll()
        {
            var loginLogoutManager = LoginLogoutManager.Instance;
            loginLogoutManager.LoginStarted -= OnLoginStartedEvent;
            loginLogoutManager.LoginFailed -= OnLoginFailedEvent;
            loginLogoutManager.BeforeLogout -= OnBeforeLogoutEvent;

            base.ClearAll();
        }

        private void LoadTools()
        {
            // The cast relies on GetAction returning a NewServerAction for this type key.
            var newServerAction = (NewServerAction)ActionManager.Instance.GetAction(typeof(NewServerAction));
            ActionToolItemViewModel prefToolItem = new(newServerAction.GetCaption(), OnToolClick);
            prefToolItem.Position = ToolTypePosition.ServersPosition;
            prefToolItem.Action = newServerAction;
            prefToolItem.IconType = ReportIcon.Server;

            ActionToolItemViewModel toolItem = prefToolItem;
            TreeNavigatorViewModel.AddCommonToolItem(toolItem);
        }

        protected override object CurrentContextId
        {
            get { return CurrentServer.GUID; }
        }

        /// <summary>
        /// Adds one root node per known server. Each server already authorized with configs loaded
        /// is marked in `initServers` during this step, so the single UpdateExplorerText call after
        /// the loop shows those servers.
        /// </summary>
        protected override void LoadTree()
        {
            foreach (ServerConnect server in ServerManager.Instance.Servers)
            {
                AddServerSummaryInfo(new BLServerSummaryInfo(server));
            }

            UpdateExplorerText();

            InitComplete();
        }

        protected override TreeNavigatorNode GetSelectedNode()
        {
            // The last root node is the most recently added server.
            return TreeNavigatorViewModel.Nodes.LastOrDefault();
        }

        private void OnLoginStarted(ServerConnect server)
        {
            // Clears any error from an earlier failed attempt; OnLogin returns early while an
            // error is set, so a retry would otherwise never rebuild the node.
            var serverNode = (BLServerNode)FindNodeByKey(server);
            serverNode.TreeNode.ResetError();
            serverNode.SetNodeIcon(NodeIcon.Loading);
        }

        private void OnLoginFailed(ServerConnect server, Exception exception, string message)
        {
            var serverNode = (BLServerNode)FindNodeByKey(server);
            serverNode.SetNodeIcon(NodeIcon.Error);
            serverNode.TreeNode.SetError(exception, message);
        }

        /// <summary>
        /// This is async void, so callers cannot await it. The node is rebuilt and selected before
        /// the test-mode request is awaited, so the tree updates without waiting for that network
        /// call.
        /// </summary>
        protected override async void OnLogin(ServerConnect server)
        {
            try
            {
                // An error set by OnLoginFailed means this login did not succeed, so the node is
                // left as it is.
                if (((BLServerNode)FindNodeByKey(server)).TreeNode.Error != null)
                    return;

                PerformanceTracer.Instance.Trace(GetType().Name, "OnLogin", "Enter");

                RefreshServer(server);
                // Must come before UpdateExplorerText so this server's name appears in the tab
                // text.
                initServers[server] = true;
                UpdateExplorerText();

                TreeNavigatorViewModel.SelectedNodeClick();

                PerformanceTracer.Instance.Trace(GetType().Name, "OnLogin", "Exit");
                // Produces, for example, "Main (Url: <server url>, User: admin)" for a server
                // named Main with login admin.
                string serverIdentity = server.ServerName + " (Url: " + server.Url + ", User: " + server.LoginName + ")";
                // A server already present keeps the identity recorded at its first login.
                if (!UserGUIContext.LoggedServers.ContainsKey(server))
                {
                    UserGUIContext.LoggedServers.Add(server, serverIdentity);
                }

                // Only in test mode is the server asked for its revision, branch and vendor, which
                // are then copied onto the connection.
                if (ClientSettingsConfig.Instance.IsTestMode)
                {
                    var requestServerInformation = new RequestServerInformationJson(server.Url);
                    await requestServerInformation.RequestToServer();

                    server.ServerRevision = requestServerInformation.ServerRevision;
                    server.ServerBranch = requestServerInformation.ServerBranch;
                    server.ServerVendor = requestServerInformation.ServerVendor;
                }
            }
            catch (Exception e)
            {
                // Logs and rethrows, so the failure still reaches whatever handles exceptions from
                // this async void method.
                Logger.Instance.GetLog(AppConstants.LogName_Main).error("Error OnLogin", e);
                throw;
            }
        }

        protected override void OnLogout(ServerConnect server)
        {
            try
            {
                TreeNavigatorNode treeNode = ((BLServerNode)FindNodeByKey(server)).TreeNode;

                // A node in error state was never built by OnLogin, so there is nothing to tear
                // down.
                if (treeNode.Error != null)
                    return;

                // The server node is selected and the controls cleared before its subtree is
                // rebuilt, so no view keeps showing data from the logged-out session.
                TreeNavigatorViewModel.SelectedNode = treeNode;
                ClearAllControls();

                RefreshServer(server);
                // False, not removed, so the server drops out of the tab text but stays tracked.
                initServers[server] = false;
                UpdateExplorerText();

                TreeNavigatorViewModel.SelectedNodeClick();

                // Cached preferences and the logged-server entry are dropped so that a later login
                // starts fresh.
                PreferenceManager.Instance.ClearCache(server);
                if (UserGUIContext.LoggedServers.ContainsKey(server))
                {
                    UserGUIContext.LoggedServers.Remove(server);
                }
            }
            catch (Exception e)
            {
                Logger.Instance.GetLog(AppConstants.LogName_Main).error("Error OnLogout", e);
                throw;
            }
        }

        private void UpdateExplorerText()
        {
            // For example, {A: true, B: false} gives ["A"]; the order follows the dictionary's
            // enumeration.
            IReadOnlyList<string> serverNames = initServers
                .Where(server => server.Value == true)
                .Select(server => server.Key.ServerName)
                .ToList();

            SetExplorerTabText(serverNames);
        }

        private void SetFixedTreeActions(BLRootReportNode node)
        {
            SetActions(node, node.FixedNodeActions, true);
        }

        private static NodeIcon GetIcon(ServerConnect server)
        {
            // Lock for an unauthorized server, User otherwise.
            return !server.IsAuthorized ? NodeIcon.Lock : NodeIcon.User;
        }

        /// <summary>
        /// Rebuilds a server's subtree from its current state. The children are always cleared
        /// first. An authorized server gets full node actions and freshly loaded children, while
        /// any other server gets only the fixed actions. The icon is set last to match the result.
        /// </summary>
        private void RefreshServer(ServerConnect server)
        {
            PerformanceTracer.Instance.Trace(GetType().Name, "RefreshServer", "Enter : server = " + server.ServerName);

            BLServerNode serverNode = (BLServerNode)FindNodeByKey(server);
            ClearChildNodes(serverNode);

            if (server.IsAuthorized)
            {
                SetActions(serverNode, serverNode.NodeActions, true);
                BLNodeManager.LoadAndBuildNodes(this, serverNode);
            }
            else
            { 
                SetFixedTreeActions(serverNode);
            }

            serverNode.SetNodeIcon(GetIcon(server));

            PerformanceTracer.Instance.Trace(GetType().Name, "RefreshServer", "Exit : server = " + server.ServerName);
        }

        private BLServerNode AddServerSummaryInfo(BLServerSummaryInfo serverSummaryInfo)
        {
            PerformanceTracer.Instance.Trace(GetType().Name, "AddServerSummaryInfo", "Enter : " + serverSummaryInfo.ServerName);

            // The list holds only this server's summary, and requery is turned off because its
            // content is set directly here and in ShowData.
            BLViewListBase viewList = new()
            {
                serverSummaryInfo
            };
            viewList.EnableRequery = false;

            ServerConnect server = serverSummaryInfo.ServerConnect;
            BLServerNode serverNode = new(serverSummaryInfo, viewList);
            serverNode.SetNodeIcon(GetIcon(server));

            PerformanceTracer.Instance.Trace(GetType().Name, "AddServerSummaryInfo", "InitTree Start : " + serverSummaryInfo.ServerName);

            // The root node is added before its children are loaded, since LoadAndBuildNodes
            // builds under this node.
            AddRootReportNode(serverNode, server);

            // Children are built at add time only for servers already authorized with configs
            // loaded; other servers get their children in OnLogin.
            if (server.IsAuthorized && server.ConfigsLoaded)
            {
                initServers[server] = true;
                BLNodeManager.LoadAndBuildNodes(this, serverNode);
            }
           
            PerformanceTracer.Instance.Trace(GetType().Name, "AddServer", "Exit : " + serverSummaryInfo.ServerName);
            return serverNode;
        }
        /// <summary>
        /// Full root actions need the same two conditions as building children; otherwise the node
        /// gets only the fixed actions.
        /// </summary>
        protected override void SetRootNodeActions(BLRootReportNode node)
        {
            var server = ((BLServerNode)node).Server;

            if (server.IsAuthorized && server.ConfigsLoaded)
            {
                base.SetRootNodeActions(node);
            }
            else
            {
                SetFixedTreeActions(node);
            }
        }

        public void DeleteServer(ServerConnect server)
        {
            // Any answer other than Yes cancels with nothing changed.
            if (MessageHelper.ShowQuestionMessage(String.Format(Resources.Q_DELETE_SERVER, server.ServerName)) != DialogResult.Yes)
                return;

            try
            {
                // Logs out first, while the server is still registered.
                if (server.IsAuthorized)
                    server.Logout();

                ServerManager.Instance.Remove(server);
                PreferenceManager.Instance.RemoveServer(server);

                var node = FindNodeByKey(server);
                ClearChildNodes(node);
                TreeNavigatorViewModel.RemoveRootTreeNode(node.TreeNode);

                MainManager.Instance.SaveServerList();
            }
            catch (Exception ex)
            {
                // A failure at any step is only logged, and the steps after it are skipped, so the
                // tree and the saved list may not reflect the removal.
                MessageHelper.LogError(
                    "Insignificant error while deleting server. Logout error",
                    ex);
            }
        }

        public override void RefreshSelectedObject()
        {
            // Refreshes by saving a clone of the first selected summary through SaveObject's
            // existing-server path.
            var fssi = (BLServerSummaryInfo)FirstSelectedObject;
            SaveObject((BLBase)fssi.Clone());
        }

        protected override void SaveObject(BLBase obj)
        {
            if (obj is BLServerSummaryInfo ssi)
            {
                var server = ssi.ServerConnect;
                string newServerName = ssi.ServerName;
                bool exists = ServerManager.Instance.Contains(server);
                // Ownership is decided by the connection object: a known server is updated in
                // place, and any other server is added as new.
                if (exists)
                {
                    // The name is checked only when it changed, so re-saving an unchanged name
                    // does not collide with itself.
                    if (server.ServerName != newServerName)
                    {
                        VerifyServerName(newServerName);
                    }

                    var serverNode = (BLServerNode)FindNodeByKey(server);
                    serverNode.TreeNode.Name = ssi.ServerName;
                    serverNode.ServerSummaryInfo = ssi;
                    ((BLReportNode)serverNode).List.Refresh(ssi);
                    ShowData();
                }
                else
                {
                    // VerifyServerName throws before any node or registration is created.
                    VerifyServerName(newServerName);
                    BLServerNode serverNode = AddServerSummaryInfo(ssi);
                    TreeNavigatorViewModel.SelectedNode = serverNode.TreeNode;
                    // The node is added and selected before the server joins ServerManager.
                    ServerManager.Instance.Add(server);
                }

                // Both paths persist the server itself and then the whole server list.
                ssi.SaveServer();
                MainManager.Instance.SaveServerList();
            }
            else
            {
                base.SaveObject(obj);
            }
        }

        private static void VerifyServerName(string serverName)
        {
            if (ServerManager.Instance.IsContainServerName(serverName))
                throw new ServerNameAlreadyExistException(Resources.SERVER_NAME_ALREADY_EXISTS);
        }

        protected override void ShowData()
        {
            PerformanceTracer.Instance.Trace(GetType().Name, "ShowData", "Enter");

            // Ignoring context lists a fresh summary for every server; otherwise the list holds
            // only this node's summary.
            if (CurrentNode is BLServerNode node)
            {
                var viewList = node.List;
                viewList.Clear();
                if (IsIgnoreContext)
                    foreach (ServerConnect server in ServerManager.Instance.Servers)
                        viewList.Add(new BLServerSummaryInfo(server));
                else
                    viewList.Add(node.ServerSummaryInfo);

                viewList.IsLoad = true;
            }

            base.ShowData();

            PerformanceTracer.Instance.Trace(GetType().Name, "ShowData", "Exit");
        }

        protected override IReadOnlyList<object> GetContextForList(bool isIgnoreContext)
        {
            // Ignoring context gives all active servers; otherwise the only context is this tree's
            // root server.
            if (isIgnoreContext)
                return ServerManager.Instance.GetAllActiveServers().Cast<object>().ToList();
            else
            {
                var context = (ServerConnect)GetRootObject();
                return new List<object>() { context };
            }
        }
    }
}
