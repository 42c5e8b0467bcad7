/*
 * Controller behind one report explorer tab. It builds the explorer view and its tree, filter and
 * grid view models from the configured explorer descriptor, wires their events, and keeps maps
 * from node keys to business nodes and from root tree nodes to root objects. Clicking a tree node
 * makes it CurrentNode. For a report node, the click finds or creates a ReportContext keyed by the
 * explorer-qualified path plus CurrentContextId, then shows and loads that context's list.
 * Subclasses supply the tree, the session environment, the context id and the context objects.
 * Because the constructor runs Init and the abstract LoadTree, overrides execute before the
 * derived constructor body.
 */
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;
using Com.Torsatra.ServiceManager.ReportsBase.Properties;
using Com.Torsatra.ServiceManager.ReportsBase.Temporary;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Explorer;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Filter;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TreeNavigator;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public abstract class BLControllerBase : IController, ITabbedForm
    {
        /// <summary>
        /// The three read-only UI fields are set only by the parameterized constructor; the
        /// parameterless one leaves them null.
        /// </summary>
        private readonly ExplorerDescriptor descriptor;
        private readonly ExplorerView explorer;
        private readonly ExplorerViewModel explorerViewModel;

        /// <summary>
        /// Changed only by the grid toolbar's ignore-context toggle, and kept across node clicks so
        /// the next report shown uses it.
        /// </summary>
        protected bool IsIgnoreContext { get; private set; }
        /// <summary>
        /// Set by a tree click or by AddEmptyRootNode, and cleared by ClearAll. Many members below
        /// dereference it and so expect a node to be selected.
        /// </summary>
        public BLNode CurrentNode { get; private set; }

        public string ExplorerId
        {
            get { return descriptor.Id; }
        }

        public string ExplorerName
        {
            get { return descriptor.Name; }
        }

        /// <summary>
        /// Keyed by BLNode.Key. AddNode uses Dictionary.Add, so registering two nodes with the same
        /// key throws.
        /// </summary>
        private readonly IDictionary<object, BLNode> nodes = new Dictionary<object, BLNode>();
        /// <summary>
        /// Maps each root tree node to the object it was built for. GetRootObject climbs any node
        /// to its root and looks up here.
        /// </summary>
        private readonly IDictionary<TreeNavigatorNode, object> rootObjects = new Dictionary<TreeNavigatorNode, object>();
        /// <summary>
        /// Distinct servers of the root objects. The login and logout events are filtered against
        /// this list.
        /// </summary>
        private readonly IList<ServerConnect> servers = new List<ServerConnect>();

        private readonly ReportContextsCache reportContextsCache;
        protected ILinksManager linksManager;
        /// <summary>
        /// Built with this controller and handed to every new ReportContext.
        /// </summary>
        private readonly BizLogic.INavigationService navigationService;
        private readonly BaseOpenObjectManager openObjectManager;
        /// <summary>
        /// Used when a report descriptor names no context type. It must produce a ReportContext,
        /// because the created instance is cast to one.
        /// </summary>
        private readonly Type defaultContextType;

        /// <summary>
        /// Sets no fields, so descriptor, explorer and the caches stay null.
        /// </summary>
        protected BLControllerBase()
        {
        }

        protected BLControllerBase(string explorerId, LayoutItemValueViewModelFactory layoutItemValueViewModelFactory, BaseOpenObjectManager openObjectManager, Type defaultContextType)
        {
            // Any exception is passed to MessageHelper.ProcessError and not rethrown, so
            // construction can end with fields assigned after the failing step still null.
            try
            {
                this.openObjectManager = openObjectManager;
                navigationService = new NavigationService(this);
                this.defaultContextType = defaultContextType;

                descriptor = ConfigurationManager.Reports.Explorers[explorerId];

                // One messenger instance is shared by the filter and grid navigator view models.
                var messenger = new Messenger();

                explorerViewModel = new ExplorerViewModel(
                    new TreeNavigatorViewModel(ClientSettingsConfig.Instance),
                    new FilterViewModel(ClientSettingsConfig.Instance, layoutItemValueViewModelFactory, messenger),
                    new GridNavigatorViewModel(messenger),
                    ClientWindowConfig.Instance)
                {
                    ExplorerName = descriptor.Name,
                };

                // TreeNavigatorViewModel reads through explorerViewModel, so this has to follow
                // its creation.
                TreeNavigatorViewModel.ExplorerName = descriptor.Name;
                explorer = new ExplorerView(explorerViewModel);
                // GridNavigator reads explorer.GridNavigator, so the view must exist before this
                // call.
                explorerViewModel.SetGridNavigator(GridNavigator);

                reportContextsCache = new ReportContextsCache();

                // Init also calls the subclass LoadTree, which runs before any derived constructor
                // body.
                Init();
                // Detached again in ClearAll.
                TimeZoneManager.Instance.OnTimeOffsetChanged += TimeZoneManager_OnTimeOffsetChanged;
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        protected TreeNavigatorViewModel TreeNavigatorViewModel
        {
            get { return explorerViewModel.TreeNavigatorViewModel; }
        }

        protected GridNavigatorViewModel GridNavigatorViewModel
        {
            get { return explorerViewModel.GridNavigatorViewModel; }
        }

        protected FilterViewModel FilterViewModel
        {
            get { return explorerViewModel.FilterViewModel; }
        }

        public GridNavigatorView GridNavigator
        {
            get { return explorer.GridNavigator; }
        }

        #region IController Members

        public BLBase FirstSelectedObject
        {
            get
            {
                // Null when no report context is current, for example while a folder node is
                // selected.
                return CurrentReportContext?.SelectedObject;
            }
        }

        public IReadOnlyList<BLBase> SelectedObjects
        {
            get
            {
                var context = CurrentReportContext;
                // Returns a fresh empty list rather than null when there is no current context.
                return context == null ? new List<BLBase>() : context.SelectedObjects;
            }
        }

        public BLBaseFilter CurrentFilter
        {
            // Unlike the two members above, this has no null check and expects a current report
            // context.
            get { return CurrentReportContext.CurrentFilter; }
        }

        #endregion

        #region Filter

        private void HideFilter()
        {
            FilterViewModel.Hide();
        }

        #endregion

        private BLViewListBase CurrentList
        {
            get
            {
                // Null whenever the current node is not a report node, such as a folder or no node
                // at all.
                var bLReportNode = CurrentNode as BLReportNode;

                return bLReportNode == null ? null : bLReportNode.List;
            }
        }

        /// <summary>
        /// Detaches this controller's handlers from every cached context and its list before
        /// clearing them, so old lists no longer call back here. The contexts dictionary is then
        /// emptied, so the next click on a node creates a new context. Errors go to
        /// ProcessGUIError.
        /// </summary>
        protected void ClearAllTables()
        {
            try
            {
                GridNavigatorViewModel.ShowPageNavigator = false;
                GridNavigator.RemoveReportView();

                // Dropping the current key first keeps CurrentReportContext from pointing at a
                // context that is being cleared.
                SetCurrentReportContextKey(null);

                foreach (ReportContext reportContext in ReportContexts.Values)
                {
                    BLViewListBase list = reportContext.List;
                    list.CompleteLoad -= OnListLoadCompleted;
                    list.LoadingProgressChanged -= OnListLoadingProgressChanged;
                    list.Refreshed -= OnListRefreshed;

                    reportContext.Clear();
                    reportContext.AfterSelectedObject -= OnAfterSelectedObject;
                }

                ReportContexts.Clear();
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessGUIError(ex);
            }
        }

        protected void ClearAllControls()
        {
            ClearAllTables();
            // Also resets the filter panel, which ClearAllTables leaves alone.
            FilterViewModel.ClearAll();
        }

        #region ReportContext

        private void SetCurrentReportContextKey(string key)
        {
            reportContextsCache.SetCurrentContextKey(key);
        }

        private ReportContext GetReportContext(string tableName)
        {
            return reportContextsCache.GetReportContext(tableName);
        }

        protected ReportContext GetReportContext(BLViewListBase list)
        {
            return GetReportContext(list.Key);
        }

        /// <summary>
        /// The cache's dictionary is changed directly: OnNodeClick adds to it and ClearAllTables
        /// clears it.
        /// </summary>
        private IDictionary<string, ReportContext> ReportContexts
        {
            get { return reportContextsCache.Contexts; }
        }

        private ReportContext CurrentReportContext
        {
            // This class changes which context is current only through SetCurrentReportContextKey.
            get { return reportContextsCache.CurrentReportContext; }
        }

        #endregion

        protected static bool NeedHideTree(object obj)
        {
            // True only when obj maps to a known server that is not authorized; an object with no
            // server gives false.
            ServerConnect server = ServerManager.Instance.GetServer(obj);
            return server != null && !server.IsAuthorized;
        }

        #region Policy menu

        private void EnableIgnoreContext(bool enable)
        {
            GridNavigatorViewModel.EnableIgnoreContext(enable);
        }

        private void EnableIgnoreContext()
        {
            // The toggle is offered only when the tree holds more than one root object: one root
            // disables it, two enable it.
            EnableIgnoreContext(rootObjects.Count > 1);
        }

        private void DisableIgnoreContext()
        {
            EnableIgnoreContext(false);
        }

        #endregion

        #region Open objects

        /// <summary>
        /// Save callback handed to OpenServer. The sender must be a CardForm showing a BLBase, or
        /// the casts throw.
        /// </summary>
        private void OnCardSave(object sender, EventArgs e)
        {
            var cardFrom = (CardForm)sender;
            SaveObject((BLBase)cardFrom.DisplayedObject);
        }

        public void OpenServer(BLBase obj)
        {
            openObjectManager.OpenServer(obj, OnCardSave);
        }

        public virtual void RefreshSelectedObject()
        {
            // Goes through the overridable SaveObject. The argument is null when nothing is
            // selected.
            SaveObject(FirstSelectedObject);
        }

        public void OpenObject(BLBase obj, bool readOnly)
        {
            openObjectManager.OpenObject(obj, readOnly);
        }

        protected virtual void SaveObject(BLBase obj)
        {
            openObjectManager.SaveObject(obj);
        }

        #endregion

        private void Init()
        {
            // Order matters here. The filter is hidden and the common tools are created first.
            // Filter and explorer handlers are wired and the tab is opened before the tree loads.
            // Activate then records the root count the tree produced.
            PerformanceTracer.Instance.Trace(GetType().Name, "Init", "Enter");


            HideFilter();
            LoadCommonTools();
            PerformanceTracer.Instance.Trace(GetType().Name, "Init", "LoadCommonTools - done");

            InitFilter();
            PerformanceTracer.Instance.Trace(GetType().Name, "Init", "InitFilter - done");

            InitExplorer();
            PerformanceTracer.Instance.Trace(GetType().Name, "Init", "InitExplorer - done");

            // Detached in ClearAll, or the singleton would keep a closed explorer alive.
            LoginLogoutManager.Instance.OnLogin += OnLoginEvent;
            LoginLogoutManager.Instance.OnLogout += OnLogoutEvent;

            // Clears the node and root maps, disables ignore-context, and calls the subclass
            // LoadTree.
            ClearAndLoadTree();
            PerformanceTracer.Instance.Trace(GetType().Name, "Init", "LoadTree - done");

            Activate();
            PerformanceTracer.Instance.Trace(GetType().Name, "Init", "Activate - done");

            // Assigned with =, so it replaces rather than adds a handler. It is set only after the
            // tree is loaded.
            PageNavigator.ChangePage = PageNavigator_ChangePage;

            PerformanceTracer.Instance.Trace(GetType().Name, "Init", "Exit");
        }

        private PageNavigator PageNavigator
        {
            get { return explorer.PageNavigator; }
        }
        
        /// <summary>
        /// Meant to be called by subclasses once their tree is built, so that a starting node gets
        /// selected.
        /// </summary>
        protected void InitComplete()
        {
            TreeNavigatorViewModel.SelectedNode = GetSelectedNode();
        }
        
        protected virtual TreeNavigatorNode GetSelectedNode()
        {
            IReadOnlyList<TreeNavigatorNode> roots = TreeNavigatorViewModel.Nodes;

            // The default picks the first root node, or null for an empty tree.
            return roots.Count > 0 ? roots.First() : null;
        }

        /// <summary>
        /// Builds the tab caption and tooltip. More than five names keeps the first four and
        /// replaces the fourth with "...". For example, names A to F give "&lt;ShortName&gt;: A, B,
        /// C, ...", while exactly five names are all shown. The tooltip always lists every name,
        /// each on its own tab-indented line. No names gives the plain explorer name and an empty
        /// tooltip.
        /// </summary>
        protected void SetExplorerTabText(IReadOnlyList<string> names)
        {
            string shortText;
            string comment;

            if (names.Any())
            {
                var collect = new List<string>(names);

                if (collect.Count > 5)
                {
                    collect = collect.GetRange(0, 4);
                    collect[3] = "...";
                }

                // The prefix is the ShortName configured for this explorer's descriptor.
                string prefix = ConfigurationManager.Reports.Explorers[ExplorerId].ShortName;
                string objNames = string.Join(", ", collect.ToArray());

                shortText = prefix + ": " + objNames;
                comment = ExplorerName + ":\n\t" + string.Join("\n\t", names);
            }
            else
            {
                shortText = ExplorerName;
                comment = string.Empty;
            }

            FormManager.Instance.SetTabPageText(explorer, shortText, comment);
        }

        /// <summary>
        /// Unsubscribes the singleton events first, then the filter and explorer handlers. It
        /// removes every node under each root from the node map, then clears the tree, the grid,
        /// the cached contexts and finally the root and server lists.
        /// </summary>
        protected virtual void ClearAll()
        {
            TimeZoneManager.Instance.OnTimeOffsetChanged -= TimeZoneManager_OnTimeOffsetChanged;
            LoginLogoutManager.Instance.OnLogin -= OnLoginEvent;
            LoginLogoutManager.Instance.OnLogout -= OnLogoutEvent;
            ReleaseFilter();
            ReleaseExplorer();

            // Safe to enumerate here, because RemoveNode changes only the node map, not
            // rootObjects. rootObjects is cleared after the loop.
            foreach (var rootNode in rootObjects.Keys)
            {
                var node = (BLNode)rootNode.Data;

                RemoveNode(node);
            }

            TreeNavigatorViewModel.ClearTree();
            GridNavigatorViewModel.Clear();
            ClearAllTables();

            rootObjects.Clear();
            servers.Clear();

            HideFilter();

            CurrentNode = null;
        }

        /// <summary>
        /// Turns info into a one-item root list shown as a card with the filter hidden. It
        /// registers the list for reload notifications, adds the root node, and has BLNodeManager
        /// build the child nodes beneath it.
        /// </summary>
        protected void AddRootNode(string name, BLBase info, BLViewListBase list)
        {
            var rootReportNode = new BLRootReportNode(descriptor, info.Server, name, list);

            list.Add(info);
            list.IsLoad = true;
            list.IsShowAsCard = true;
            list.VisibleFilter = false;

            ReloadNotifyManager.Instance.Register(list);
            AddRootReportNode(rootReportNode, info);

            BLNodeManager.LoadAndBuildNodes(this, rootReportNode);
        }

        public void AddNodeInNavigator(BLNode node, BLNode parentNode = null)
        {
            // Attaches to parentNode's tree node, which is null for a top-level node, then
            // registers the node by key.
            node.AddNodeInNavigator(parentNode);
            AddNode(node);
        }

        /// <summary>
        /// A folder root with no report behind it. It still records rootObject and its server, and
        /// becomes the current node.
        /// </summary>
        protected void AddEmptyRootNode(string name, BLBase rootObject)
        {
            var node = new BLFolderNode(name);
            node.AddNodeInNavigator(null);

            AddNode(node);

            AddRootObject(node.TreeNode, rootObject);
            AddRootTreeNode(node.TreeNode);
            
            CurrentNode = node;
        }

        public void AddReportNode(BLReportNode node, BLNode parentNode)
        {
            AddNodeInNavigator(node, parentNode);

            // Child report nodes take their actions from ActionTree with addTree false; roots use
            // NodeActions with true.
            SetActions(node, node.ActionTree, false);
        }

        protected void AddRootReportNode(BLRootReportNode node, object obj)
        {
            // Order: attach, register by key, record the root object (which also records its
            // server and refreshes the toggle), set actions, and only then add the node to the
            // tree view model.
            node.AddNodeInNavigator(null);

            AddNode(node);

            AddRootObject(node.TreeNode, obj);

            SetRootNodeActions(node);

            AddRootTreeNode(node.TreeNode);
        }

        protected virtual void SetRootNodeActions(BLRootReportNode node)
        {
            SetActions(node, node.NodeActions, true);
        }

        /// <summary>
        /// Both tool lists are cleared before InitActions, so repeat calls replace actions instead
        /// of piling them up. Every created tool routes its clicks to OnToolClick.
        /// </summary>
        protected void SetActions(BLReportNode node, IReadOnlyList<ITreeConfigActionItem> actionItems, bool addTree)
        {
            TreeNavigatorNode treeNode = node.TreeNode;

            treeNode.ClearToolsInGrid();
            treeNode.ClearToolsInTree();

            ActionUtils.InitActions(actionItems, treeNode, OnToolClick, addTree);
        }

        private void TimeZoneManager_OnTimeOffsetChanged(object sender, EventArgs e)
        {
            // Every cached context is told about the change, not only the current one.
            foreach (var reportContext in ReportContexts.Values)
            {
                reportContext.OnTimeOffsetChanged();
            }
        }

        private void OnListLoadCompleted(BLViewListBase list, bool isLoaded)
        {
            // Every cached context's list is subscribed, and a load may finish after the user has
            // moved to another node. Only the list of the current report node, compared by
            // reference, updates the shared navigator and tools.
            if (!object.ReferenceEquals(CurrentList, list))
                return;

            UpdatePageNavigator(list);

            RefreshToolsState();

            CurrentReportContext.SetLoadingState(false);
        }

        private void OnListRefreshed(object sender, EventArgs e)
        {
            var list = (BLViewListBase)sender;

            ReportContext reportContext = GetReportContext(list);

            // No context is found once ClearAllTables has emptied the cache, or when the list's
            // key was never registered.
            if (reportContext == null)
                return;

            reportContext.UpdateData();
        }

        private void OnListLoadingProgressChanged(BLViewListBase list, double? progress)
        {
            if (!object.ReferenceEquals(CurrentList, list))
                return;

            // Progress is shown only for the list currently displayed.
            CurrentReportContext.ShowCallProgress();
        }

        /// <summary>
        /// Page size and first record come from the filter in the panel; with no filter the
        /// navigator is left unchanged. For example, MaxCountRecord 100, FirstRecord 200 and 450
        /// records give an enabled navigator at record 200 of 450. A total of 0 disables it and
        /// shows the empty-data text instead.
        /// </summary>
        private void UpdatePageNavigator(BLViewListBase list)
        {
            var filter = (BLBaseFilter)FilterViewModel.GetDisplayedObject();

            if (filter == null)
            {
                return;
            }

            PageNavigator.PageSize = filter.MaxCountRecord;
            PageNavigator.CurrentFirstRecord = filter.FirstRecord;

            var totalCount = list.TotalCountRecord;
            if (totalCount != 0)
            {
                PageNavigator.TotalRecords = totalCount;
                PageNavigator.Enabled = true;
            }
            else
            {
                PageNavigator.Enabled = false;
                PageNavigator.TotalRecordsString = Resources.EMPTY_DATA;
            }
        }

        /// <summary>
        /// Reacts only for a report node that is not loading and has a visible filter, and only
        /// when the first record actually changed. The new start is written into both the displayed
        /// filter and the list's FilterLoad.
        /// </summary>
        private void PageNavigator_ChangePage(object sender, EventArgs e)
        {
            var node = CurrentNode as BLReportNode;

            if (node == null)
                return;

            BLViewListBase list = node.List;

            if (list.IsLoading)
                return;

            var filter = (BLBaseFilter)FilterViewModel.GetDisplayedObject();

            if (filter == null || !list.VisibleFilter)
            {
                return;
            }

            if (filter.FirstRecord == PageNavigator.CurrentFirstRecord)
            {
                return;
            }

            filter.FirstRecord = (int)PageNavigator.CurrentFirstRecord;

            if (list.FilterLoad != null)
            {
                list.FilterLoad.FirstRecord = (int)PageNavigator.CurrentFirstRecord;
            }
            
            // Disabled until the load finishes; OnListLoadCompleted then calls
            // UpdatePageNavigator, which re-enables it when the total is not zero.
            PageNavigator.Enabled = false;
            CurrentReportContext.Load();
            FilterViewModel.UpdateDisplayedObject(filter);
        }

        #region Settings

        public IReadOnlyList<ReportDescriptor> GetSupportTypes(ServerConnect server)
        {
            // An unauthorized server yields an empty list.
            var result = new List<ReportDescriptor>();

            if (server.IsAuthorized)
            {
                result.AddRange(ConfigurationManager.Instance.GetSupportNodes(server, ExplorerId));
            }

            return result;
        }

        public ReportDescriptor GetRootType(ServerConnect server)
        {
            if (!server.IsAuthorized)
            {
                return null;
            }

            // An unauthorized server yields null instead of the configured root report.
            return descriptor.RootReport;
        }

        #endregion

        #region Node

        private void InitExplorer()
        {
            TreeNavigatorViewModel.OnClick += OnNodeClick;
            // Also opens the explorer tab. ReleaseExplorer removes the handlers but does not close
            // the tab.
            FormManager.Instance.OpenNewExplorerControl(this, explorer);
            GridNavigatorViewModel.OnRefresh += OnRefresh;
            GridNavigatorViewModel.OnViewHelp += OnViewHelp;
            GridNavigatorViewModel.OnIgnoreContext += OnToolIgnoreContext;
        }

        private void ReleaseExplorer()
        {
            TreeNavigatorViewModel.OnClick -= OnNodeClick;
            GridNavigatorViewModel.OnRefresh -= OnRefresh;
            GridNavigatorViewModel.OnIgnoreContext -= OnToolIgnoreContext;
            GridNavigatorViewModel.OnViewHelp -= OnViewHelp;
        }

        private void OnAfterSelectedObject(object sender, ChangeObjectEventArgs args)
        {
            RefreshToolsState();
        }

        private void RefreshToolsState()
        {
            // Returns when there is no current node or when its grid tools are null. Otherwise it
            // rechecks the tree, grid and common tools with the flag false, whereas OnNodeClick
            // checks the tree tools with true.
            TreeNavigatorNode node = CurrentNode?.TreeNode;

            if (node?.ToolsInGrid == null)
                return;

            ActionUtils.CheckActionsState(node.ToolsInTree, this, false);
            ActionUtils.CheckActionsState(node.ToolsInGrid, this, false);
            ActionUtils.CheckActionsState(GridNavigatorViewModel.CommonToolItems, this, false);
        }

        public bool IsRootObject(ILinkValue value)
        {
            // True only for an explorer link whose explorer id matches this one and whose Guid
            // equals a root object's Guid. Root objects that are not BLBase never match.
            var explorerLink = value as IExplorerLink;

            if (explorerLink == null)
                return false;

            if (!ExplorerId.Equals(explorerLink.Explorer))
                return false;

            return rootObjects.Values.OfType<BLBase>().Any(obj => obj.Guid.Equals(explorerLink.Guid));
        }

        #endregion

        #region IExplorer Members

        public void CloseForm()
        {
            // ClearAll detaches all handlers and empties the tree before the view is disposed.
            HideFilter();
            ClearAll();
            explorer.Dispose();
        }

        public void SelectForm(ExplorerView view)
        {
            // Each open explorer receives this call; only the one owning the view reactivates.
            if (!Equals(view, explorer))
                return;

            Activate();
        }

        #endregion

        #region OnNodeClick

        /// <summary>
        /// Produces one of three texts: an empty text with no node, "Name (Report ID: type,
        /// IgnoreContext: On/Off)" for report nodes, and "Name (Id: (none), IgnoreContext: On/Off)"
        /// otherwise.
        /// </summary>
        private void SetUserGuiContext()
        {
            BLReportNode bLReportNode;
            if (CurrentNode == null)
            {
                UserGUIContext.Records[UserGUIContext.REPORT] = string.Empty;
                return;
            }

            if ((bLReportNode = CurrentNode as BLReportNode) != null)
            {
                UserGUIContext.Records[UserGUIContext.REPORT] = string.Format("{0} (Report ID: {1}, IgnoreContext: {2})", bLReportNode.Name, bLReportNode.ReportType, IsIgnoreContext ? "On" : "Off");
                return;
            }

            UserGUIContext.Records[UserGUIContext.REPORT] = CurrentNode.Name + " (Id: (none), IgnoreContext: " + (IsIgnoreContext ? "On" : "Off") + ")";
        }

        private void ResetPageNavigator()
        {
            PageNavigator.Enabled = false;
            PageNavigator.Reset();
        }

        private void OnNodeClick(TreeNavigatorNode treeNavigatorNode)
        {
            // The grid, filter, page navigator, current context key and toolbars are all reset
            // before anything for the new node is shown. As a result, a folder node ends with an
            // empty panel and no context.
            GridNavigatorViewModel.ShowPageNavigator = false;
            GridNavigator.RemoveReportView();
            HideFilter();

            // The tree node's Data must be a BLNode, or this cast throws.
            CurrentNode = (BLNode)treeNavigatorNode.Data;

            ResetCurrentServerSessionTimeout();

            SetUserGuiContext();
            ResetPageNavigator();

            SetCurrentReportContextKey(null);
            AddContextToolItems(treeNavigatorNode);

            ActionUtils.CheckActionsState(treeNavigatorNode.ToolsInTree, this, true);

            GridNavigatorViewModel.DisableToolItems();
            GridNavigatorViewModel.ClearViewToolItems();
            GridNavigatorViewModel.ShowHelpToolItem(false);

            RefreshToolsState();

            // Folder-like nodes stop here with an empty panel. The ignore-context toggle is
            // offered only when there are several roots.
            if (!(CurrentNode is BLReportNode))
            {
                GridNavigatorViewModel.ShowPageNavigator = false;
                GridNavigator.ShowEmptyPanel();

                EnableIgnoreContext();

                return;
            }

            var node = (BLReportNode)CurrentNode;

            BLViewListBase list = node.List;
            // Key = ExplorerName + "/" + path below the root + CurrentContextId. For example,
            // explorer "E", path "A/B" and id 7 give "E/A/B7". A different id therefore gets its
            // own context for the same node.
            string tableName = GetPathFilter(treeNavigatorNode) + CurrentContextId;

            list.Key = tableName;

            ReportContext context = GetReportContext(tableName);
            if (context == null)
            {
                // Uses the context type named by the report descriptor when there is one, else
                // defaultContextType. Activator.CreateInstance(Type) needs a public parameterless
                // constructor.
                context = (ReportContext)(node.ReportType.ReportContexType == null ? Activator.CreateInstance(defaultContextType) : Activator.CreateInstance(node.ReportType.ReportContexType));

                // The context is stored and made current before its setters and Init run.
                ReportContexts.Add(tableName, context);

                SetCurrentReportContextKey(tableName);

                context.SetReportId(node.ReportType.ToString());
                context.SetServer(CurrentServer);
                context.SetExplorer(explorer);
                context.SetExplorerViewModel(explorerViewModel);
                context.SetPath(CurrentNode.TreeNode.GetPathWithoutRoot("/"));
                context.SetNavigationService(navigationService);
                context.SetSessionEnvironment(GetSessionEnvironment());
                // Ignore-context reaches the list only when the toggle is on and the context
                // allows it.
                SetContextToList(list, IsIgnoreContext && context.EnableIgnoreContext);
                // These handlers are attached only when the context is created, so returning to a
                // node never subscribes twice; ClearAllTables removes them.
                context.AfterSelectedObject += OnAfterSelectedObject;
                context.Init(list);
                list.CompleteLoad += OnListLoadCompleted;
                list.LoadingProgressChanged += OnListLoadingProgressChanged;
                list.Refreshed += OnListRefreshed;
            }
            else
            {
                SetCurrentReportContextKey(tableName);
                SetContextToList(list, IsIgnoreContext && context.EnableIgnoreContext);
            }

            // A context that disables ignore-context forces the toggle off, whatever the number of
            // roots.
            if (context.EnableIgnoreContext)
            {
                EnableIgnoreContext();
            }
            else
            {
                DisableIgnoreContext();
            }

            context.ShowReport(IsIgnoreContext, node.Filter);

            UpdatePageNavigator(list);

            RefreshToolsState();

            ShowData();

            GridNavigatorViewModel.ShowHelpToolItem(node.ReportType.WebDocPage != null);
        }

        /// <summary>
        /// Load report.
        /// </summary>
        protected virtual void ShowData()
        {
            // Overridable load step, used both here and by LoadIgnoreContext. The default loads
            // the current context's data.
            CurrentReportContext.LoadData();
        }

        private static BLReportNode GetFirstNotFilterNode(BLNode child)
        {
            // The nearest BLReportNode found by FindParentByType is where copied filter presets
            // are attached.
            return (BLReportNode)child.FindParentByType(typeof(BLReportNode));
        }

        #endregion

        #region ROOT

        private void AddRootObject(TreeNavigatorNode root, object obj)
        {
            // Dictionary.Add, so adding the same root tree node twice throws.
            rootObjects.Add(root, obj);

            ServerConnect serv = ServerManager.Instance.GetServer(obj);

            if (serv != null && !servers.Contains(serv))
            {
                servers.Add(serv);
            }

            // Re-evaluated after each root, so the toggle becomes available once a second root is
            // added.
            EnableIgnoreContext();
        }

        /// <summary>
        /// Get root object having node.
        /// </summary>
        public object GetRootObject(TreeNavigatorNode node)
        {
            // Throws when the root is not registered, for example after ClearAll emptied
            // rootObjects.
            TreeNavigatorNode areaNode = node.GetRoot();

            object tmpValue;

            if (rootObjects.TryGetValue(areaNode, out tmpValue))
            {
                return tmpValue;
            }

            throw new TorsatraException("Unable to get root object for node : " + node.Name + " in " + ExplorerId);
        }

        protected BLViewListBase CreateRootList()
        {
            // Creates the root list type by reflection through its parameterless constructor,
            // which may be non-public given NonPublic. The list gets the root report descriptor
            // and its path under this explorer, and adding new objects is turned off.
            var list = (BLViewListBase)descriptor.RootReport.ListType.InvokeMember(null, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance, null, null, null);
            list.Init(descriptor.RootReport, descriptor.RootReport.GetPath(ExplorerName));
            list.CanAddNewObjects = false;

            return list;
        }

        #endregion

        #region NODE

        private void AddNode(BLNode node)
        {
            nodes.Add(node.Key, node);
        }

        /// <summary>
        /// Remove node.
        /// </summary>
        private void RemoveNode(BLNode rootNode)
        {
            // Recursive for children nodes.
            foreach (TreeNavigatorNode child in rootNode.TreeNode.Nodes)
            {
                var node = (BLNode)child.Data;
                RemoveNode(node);
            }

            // Children are removed depth-first, so a node's key is dropped only after all its
            // descendants.
            nodes.Remove(rootNode.Key);
            rootNode.RemoveTreeNode();
        }

        protected BLNode FindNodeByKey(object obj)
        {
            // The dictionary indexer throws KeyNotFoundException for an unknown key.
            return nodes[obj];
        }

        protected TreeNavigatorNode GetRootNode(object obj)
        {
            // Compares with ==, which is reference equality for object. Returns null when no root
            // holds obj.
            return rootObjects.Keys.FirstOrDefault(node => rootObjects[node] == obj);
        }

        protected TreeNavigatorNode GetRootNode()
        {
            // Expects a current node.
            return CurrentNode.TreeNode.GetRoot();
        }

        public object GetRootObject()
        {
            // Prefers the instance with the same Guid in the root report list, so callers get the
            // list's copy. If none is found, it falls back to the stored object. GetRootList
            // expects the root's Data to be a BLReportNode.
            object rootObj = GetRootObject(CurrentNode.TreeNode);

            var bizLogicObject = rootObj as BLBase;
            if (bizLogicObject != null)
            {
                BLViewListBase list = GetRootList();
                BLBase bizLogicObjectFromList = list.FindByGuid(bizLogicObject.Guid);
                if (bizLogicObjectFromList != null)
                {
                    return bizLogicObjectFromList;
                }
            }

            return rootObj;
        }

        private BLViewListBase GetRootList()
        {
            return ((BLReportNode)GetRootNode().Data).List;
        }

        public IReadOnlyList<BLBase> GetObjectsFromView()
        {
            return CurrentReportContext.GetObjectsFromView();
        }

        public ServerConnect GetServer(BLNode node)
        {
            // The server of the node's root object, found through ServerManager.
            return ServerManager.Instance.GetServer(GetRootObject(node.TreeNode));
        }

        public ServerConnect CurrentServer
        {
            // Evaluated on each read, and expects a current node.
            get { return GetServer(CurrentNode); }
        }

        private void ResetCurrentServerSessionTimeout()
        {
            if (CurrentNode == null)
                return;

            // Does nothing without a current node; only authorized servers get their session
            // timeout reset.
            if (CurrentServer.IsAuthorized)
            {
                ServerSessionUpdater.Instance.ResetSessionTimeout(CurrentServer);
            }
        }

        protected bool ContainsObjectFromServer(ServerConnect server)
        {
            return servers.Contains(server);
        }

        #endregion

        #region TOOLS

        /// <summary>
        /// Click tools.
        /// </summary>
        protected void OnToolClick(ToolClickArgs args)
        {
            // Tool actions run under GridNavigator.mutex, which serializes calls taken from
            // different threads. Items without an action are ignored. ActionArgs carries this
            // controller and whether the click came from the tree.
            lock (GridNavigator.mutex)
            {
                var act = (IAction)args.Item.Action;

                if (act == null)
                {
                    return;
                }

                act.Call(new ActionArgs(this, args.CallFromTree));
            }
        }

        #endregion

        #region CONTROLLER

        private IReadOnlyList<TreeNavigatorNode> GetRoots()
        {
            // Only nodes flagged IsRootNode count, which is the number Activate reports.
            return TreeNavigatorViewModel.Nodes.Where(node => node.IsRootNode).ToList();
        }

        private void Activate()
        {
            ResetCurrentServerSessionTimeout();

            // Records this explorer and its root count, then the current report, for the user GUI
            // context.
            UserGUIContext.Records[UserGUIContext.EXPLORER] = ExplorerName + string.Format(" (RootListCount: {0})", GetRoots().Count);
            SetUserGuiContext();
        }

        protected void RefreshTree()
        {
            // Unlike ClearAndLoadTree alone, this first empties the tree view, so roots are not
            // added twice.
            TreeNavigatorViewModel.ClearTree();
            ClearAndLoadTree();
        }

        /// <summary>
        /// Visits every non-folder descendant of the current node, clicking it and applying its
        /// filter. Each failure is collected with the node path instead of stopping the run.
        /// Afterwards the root is clicked again. The wait cursor is restored in finally.
        /// </summary>
        public IReadOnlyList<Exception> LoadAllReports()
        {
            var cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            var exceptions = new List<Exception>();
            try
            {
                // Captured before the loop, because each OnNodeClick replaces CurrentNode.
                TreeNavigatorNode rootNode = GetRootNode();

                foreach (var node in CurrentNode.TreeNode.AllChildNodes)
                {
                    var blNode = (BLNode)node.Data;

                    if (blNode is BLFolderNode)
                        continue;

                    // Stays empty in the message if GetPathWithoutRoot itself throws.
                    string path = string.Empty;

                    try
                    {
                        path = node.GetPathWithoutRoot("/");
                        OnNodeClick(node);
                        OnFilterApplied();
                    }
                    catch (Exception ex)
                    {
                        exceptions.Add(new TorsatraException("Error occured then clicking node : " + path, ex));
                    }
                }

                OnNodeClick(rootNode);
            }
            finally
            {
                Cursor.Current = cursor;
            }
            return exceptions;
        }

        /// <summary>
        /// The login manager raises its events for every server, possibly off the UI thread; only
        /// servers with a root in this tree are handled, on the UI thread.
        /// </summary>
        private void OnLoginEvent(ServerConnect server)
        {
            if (ContainsObjectFromServer(server))
                MainManager.InvokeLoginLogoutHandler(OnLogin, server);
        }

        private void OnLogoutEvent(ServerConnect server)
        {
            // Mirrors OnLoginEvent for logout.
            if (ContainsObjectFromServer(server))
                MainManager.InvokeLoginLogoutHandler(OnLogout, server);
        }

        /// <summary>
        /// Empty hooks for subclasses; they are reached only through
        /// MainManager.InvokeLoginLogoutHandler and only for servers of this tree.
        /// </summary>
        protected virtual void OnLogin(ServerConnect server)
        {
        }

        protected virtual void OnLogout(ServerConnect server)
        {
        }

        /// <summary>
        /// Load report in grid.
        /// </summary>
        public virtual void Load(BLGUIDList guids)
        {
        }

        private void ClearAndLoadTree()
        {
            // Clears the maps but not the tree view or the server list. The toggle is disabled
            // before LoadTree, and AddRootObject enables it again as roots arrive.
            nodes.Clear();
            rootObjects.Clear();

            DisableIgnoreContext();
            LoadTree();
        }

        #endregion

        public BLReportNode GetNodeById(Type reportDescriptorType, IServer server)
        {
            // Linear scan for a report node whose descriptor's runtime type is exactly
            // reportDescriptorType and whose server compares equal with ==. With no match, it
            // warns and returns null.
            foreach (BLNode nodeValue in nodes.Values)
            {
                var node = nodeValue as BLReportNode;
                if (node != null && node.ReportType.GetType() == reportDescriptorType && GetServer(node) == server)
                {
                    return node;
                }
            }

            MessageHelper.ShowWarningMessage(string.Format("Unable to find report for {0} link.", reportDescriptorType));

            return null;
        }

        #region ACTION SELECTION

        private void OnRefresh()
        {
            // The next three handlers expect a current report context.
            CurrentReportContext.Refresh();
        }

        private void OnFilterApplied()
        {
            CurrentReportContext.ApplyFilter();
        }

        private void OnViewHelp()
        {
            // The help tool is shown only when WebDocPage is set, so the throw covers being called
            // without one.
            ReportDescriptor reportDescriptor = ((BLReportNode)CurrentNode).ReportType;
            WebDocPage webDocPage = reportDescriptor.WebDocPage;

            if (webDocPage == null)
            {
                throw new TorsatraException("Undefined webDocPage for report: " + reportDescriptor.Title);
            }

            webDocPage.Open(new WebDocPageUrl(CurrentServer.Url));
        }

        private void OnFilterCopied()
        {
            try
            {
                var node = (BLReportNode)CurrentNode;

                // The suggested name comes from the node's copy counter. Cancelling leaves both
                // the filter and the counter unchanged.
                string name = GetNameFilter($"copy {node.NumberPresetCopy}");
                if (name == null)
                {
                    return;
                }

                // The panel's edits are saved into the current filter before it is copied, and the
                // counter increments only once a name is accepted.
                FilterViewModel.SaveFilter();
                node.IncrementNumberPresetCopy();

                BLBaseFilter filter = CurrentFilter.Copy();
                filter.Name = name;

                BLReportNode firstNotFilterNode = GetFirstNotFilterNode(CurrentNode);

                // The copy goes under the nearest report ancestor, and then all of that ancestor's
                // presets are saved.
                NewFilterPreset(filter, firstNotFilterNode);
                SavePresetNodesPreferences(firstNotFilterNode);
            }
            catch (Exception e)
            {
                MessageHelper.ProcessGUIError(e);
            }
        }

        private void OnFilterReset()
        {
            // Runs only after a Yes answer. Root nodes and nodes with no filter are left alone.
            if (CurrentFilter == null)
                return;

            if (MessageHelper.ShowQuestionMessage(Resources.Q_FILTER_DELETE) != DialogResult.Yes)
                return;

            var report = (BLReportNode)CurrentNode;

            if (report is BLRootReportNode || report.Filter == null)
                return;

            FilterViewModel.ResetData();

            var parent = (BLNode)report.TreeNode.ParentNode.Data;

            // A preset node is deleted outright: its filter, its key entries and its tree node are
            // removed, its parent is selected, and its stored preferences are cleared. Any other
            // report node just gets a new filter.
            if (CurrentNode is BLPresetReportNode)
            {
                FilterViewModel.Delete();

                TreeNavigatorNode currentTreeNode = CurrentNode.TreeNode;

                RemoveNode(CurrentNode);

                TreeNavigatorNode parentTreeNode = currentTreeNode.ParentNode;

                TreeNavigatorViewModel.SelectedNode = parentTreeNode;

                parentTreeNode.RemoveNode(currentTreeNode);

                var server = GetServer(CurrentNode);
                BLNodeManager.ClearPreferences(report, this, server);
            }
            else
            {
                // After assigning null, the filter is read back from the node and pushed into both
                // the panel and the current context.
                report.Filter = null;
                BLBaseFilter newFilter = report.Filter;
                FilterViewModel.Reset(newFilter);

                CurrentReportContext.CurrentFilter = newFilter;
            }

            SaveNodePreferences(parent);
        }

        /// <summary>
        /// Shows the dialog again while the text is blank after trimming. Only Cancel ends it with
        /// null, and the accepted text is returned untrimmed.
        /// </summary>
        private static string GetNameFilter(string name)
        {
            var dlg = new DialogForm("Please enter preset name", "Name:", name);

            do
            {
                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    return null;
                }
            }
            while (Utils.StringUtils.IsTrimmedEmptyString(dlg.EditText));

            return dlg.EditText;
        }

        private void OnFilterSaved(bool isApply)
        {
            try
            {
                if (CurrentFilter == null)
                {
                    return;
                }

                var filter = (BLBaseFilter)FilterViewModel.GetDisplayedObject();
                // The flag is set on the filter in the panel before the node's preferences are
                // saved. Failures are reported, not thrown.
                filter.ApplyOnSelect = isApply;
                SaveNodePreferences(CurrentNode);
            }
            catch (Exception ex)
            {
                MessageHelper.Error("Can`t not save filter", ex);
            }
        }

        private void OnToolIgnoreContext(bool state)
        {
            // Stored even when no report node is selected, so the next report shown uses it.
            IsIgnoreContext = state;

            if (!(CurrentNode is BLReportNode))
            {
                return;
            }

            // During a load, a one-shot completion handler is attached before cancelling, and the
            // reload waits for the cancelled load to end.
            if (CurrentList.IsLoading)
            {
                CurrentReportContext.List.CompleteLoad += ListOnCompleteLoad;
                CurrentReportContext.CancelCall();
            }
            else
            {
                LoadIgnoreContext();
            }
        }

        /// <summary>
        /// Detaches itself before reloading, so one toggle triggers at most one reload.
        /// </summary>
        private void ListOnCompleteLoad(BLViewListBase list, bool isLoaded)
        {
            list.CompleteLoad -= ListOnCompleteLoad;
            // The reload is skipped if the user switched to another node before the cancelled load
            // finished.
            if (!object.ReferenceEquals(CurrentList, list))
                return;
            LoadIgnoreContext();
        }

        private void LoadIgnoreContext()
        {
            // Resets the query id, the flag and the context objects on the list, and clears the
            // filter's query. It then drops the shown data and loads again. Here the toggle is
            // passed on directly, not combined with the context's EnableIgnoreContext as in
            // OnNodeClick.
            BLViewListBase list = CurrentList;

            if (list != null)
            {
                list.CurrentQueryId = null;
                list.IgnoreContext = IsIgnoreContext;
                SetContextToList(list, IsIgnoreContext);
            }

            CurrentFilter?.SetQuery(null);

            CurrentReportContext.ClearData();

            ShowData();
        }

        private void SetContextToList(BLViewListBase list, bool isIgnoreContext)
        {
            // The subclass decides which context objects a list gets in each mode.
            var contextIdObjects = GetContextForList(isIgnoreContext);
            list.SetContextIdObjects(contextIdObjects);
        }

        /// <summary>
        /// Handed to each new ReportContext.
        /// </summary>
        protected abstract ISessionEnvironment GetSessionEnvironment();

        /// <summary>
        /// Appended to the report context key, so each distinct id keeps its own context per node.
        /// </summary>
        protected abstract object CurrentContextId { get; }

        /// <summary>
        /// Receives whether the context is to be ignored.
        /// </summary>
        protected abstract IReadOnlyList<object> GetContextForList(bool ignoreContext);

        /// <summary>
        /// Called from the base constructor through Init and ClearAndLoadTree, so it runs before
        /// the derived constructor body; it is also called again by RefreshTree.
        /// </summary>
        protected abstract void LoadTree();

        #endregion

        #region Common Tool Items

        private BaseToolItemViewModel CreateOpenExplorerToolItem()
        {
            // Common tool items route clicks through OnToolClick like node tools do;
            // RefreshToolsState rechecks their state.
            IAction triggerAction = ActionManager.Instance.OpenExplorerAction;

            return
                new ActionToolItemViewModel(triggerAction.GetCaption(), OnToolClick)
                {
                    Position = ToolTypePosition.CommonItem,
                    Action = triggerAction,
                    IconType = ReportIcon.SMClientReport
                };
        }

        private BaseToolItemViewModel CreateOpenObjectToolItem()
        {
            IAction triggerAction = ActionManager.Instance.OpenObjectAction;

            return
                new ActionToolItemViewModel(triggerAction.GetCaption(), OnToolClick)
                {
                    Position = ToolTypePosition.CommonItem,
                    Action = triggerAction,
                    IconType = ReportIcon.OpenCard
                };
        }

        private void LoadCommonTools()
        {
            // Puts both common items in the grid navigator once, during Init.
            GridNavigatorViewModel.SetToolItems(new[]
                                {
                                    CreateOpenExplorerToolItem(),
                                    CreateOpenObjectToolItem()
                                });
        }

        #endregion

        #region BaseFilter

        private void InitFilter()
        {
            // ReleaseFilter mirrors these four subscriptions and is called from ClearAll.
            FilterViewModel.FilterApplied += OnFilterApplied;
            FilterViewModel.FilterCopied += OnFilterCopied;
            FilterViewModel.FilterReset += OnFilterReset;
            FilterViewModel.FilterSaved += OnFilterSaved;
        }

        private void ReleaseFilter()
        {
            FilterViewModel.FilterApplied -= OnFilterApplied;
            FilterViewModel.FilterCopied -= OnFilterCopied;
            FilterViewModel.FilterReset -= OnFilterReset;
            FilterViewModel.FilterSaved -= OnFilterSaved;
        }

        private void NewFilterPreset(BLBaseFilter filter, BLReportNode node)
        {
            // The preset's identity is the report type, this explorer's id and the filter name. A
            // matching preset is overwritten only on Yes, and no new node is made either way.
            var news = new PresetReportDescriptor(node.ReportType, ExplorerId, filter.Name);
            BLReportNode exist;

            if (node.Presets.TryGetValue(news, out exist))
            {
                if (MessageHelper.ShowQuestionMessage(Resources.Q_FILTER_OVERWRITE) == DialogResult.Yes)
                {
                    exist.Filter = filter;
                }

                return;
            }

            // This local nodes holds NodeParams and hides the nodes field within this method.
            var nodes = new NodeParams(ExplorerName, news, GetServer(node), filter.Name);
            var presetNode = new BLPresetReportNode(nodes, node);

            node.AddFilterPreset(presetNode);
            AddReportNode(presetNode, node);

            // The filter is assigned after the node has been added to the tree and given its
            // actions.
            presetNode.Filter = filter;
        }

        private void SaveNodePreferences(BLNode node)
        {
            // Saves the current node's preferences; the argument only picks the server. In
            // OnFilterReset, that is the parent's server.
            var reportNode = (BLReportNode)CurrentNode;
            var server = GetServer(node);

            BLNodeManager.SavePreferences(reportNode, this, server);
        }

        private void SavePresetNodesPreferences(BLReportNode reportNode)
        {
            var server = GetServer(reportNode);

            // Each preset under reportNode is saved with the server of reportNode.
            foreach (var presetNode in reportNode.Presets.Values)
                BLNodeManager.SavePreferences(presetNode, this, server);
        }

        #endregion

        private string GetPathFilter(TreeNavigatorNode node)
        {
            var path = node.GetPathWithoutRoot("/");
            // For example, explorer "E" and path "A/B" give "E/A/B".
            path = ExplorerName + "/" + path;

            return path;
        }

        #region Node control

        protected void ClearChildNodes(BLNode rootNode)
        {
            // A null node is a no-op. The node's own key stays registered; only its descendants
            // are removed, from both the map and the tree view model.
            if (rootNode == null)
                return;

            // Recursive for children nodes.
            foreach (TreeNavigatorNode child in rootNode.TreeNode.Nodes)
            {
                var node = (BLNode)child.Data;
                RemoveNode(node);
            }

            TreeNavigatorViewModel.RemoveChildNodes(rootNode.TreeNode);
        }

        private void AddRootTreeNode(TreeNavigatorNode node)
        {
            TreeNavigatorViewModel.AddTreeNode(node);
        }

        private void AddContextToolItems(TreeNavigatorNode node)
        {
            TreeNavigatorNode root = node.GetRoot();
            // The tree toolbar always shows the root's tools, while the grid shows the clicked
            // node's own grid tools. The context menu is rebuilt from the view model's popup
            // items.
            TreeNavigatorViewModel.AddActionToolItems(root.ToolsInTree);
            GridNavigatorViewModel.SetActionToolItems(node.ToolsInGrid);
            GridNavigator.SetContextToolItems(GridNavigatorViewModel.PopupMenuToolItems);
        }

        IReportContext IController.CurrentReportContext
        {
            // Exposes the private current context through the interface; it is null when no report
            // context is current.
            get { return CurrentReportContext; }
        }

        ILinksManager IController.LinksManager
        {
            // This class never assigns linksManager, so the value is whatever a subclass sets, or
            // null.
            get { return linksManager; }
        }

        #endregion
    }
}
