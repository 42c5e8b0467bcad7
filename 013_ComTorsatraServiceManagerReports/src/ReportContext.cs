/*
 * Drives one report: a BLViewListBase holds the data, an optional filter restricts it, and several
 * report views keyed by view id each pair a view model with a WPF control that the subclass
 * creates on first use. The setters must supply the explorer view model, server and report id
 * before Init, because Init already reads preferences under those keys. Init subscribes to the
 * list's CompleteLoad, and OnListLoadCompleted then refills the current view model and ends the
 * loading state. The chosen view id and each view's layout are saved and restored through
 * PreferenceManager. Clear undoes the subscriptions and disposes the views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Explorer;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Filter;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase.LongTimeCall;
using Com.Torsatra.ServiceManager.ReportsBase.Preferences;
using Com.Torsatra.ServiceManager.Utils;
using ResAM = Com.Torsatra.ServiceManager.ReportsBase.Properties.Resources;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public abstract class ReportContext : IReportContext
    {
        protected const string NORMAL = "NORMAL";
        protected const string CARD = "CARD";
        protected const string TIMELINE = "TIMELINE";

        /// <summary>
        /// Built in Init from the list's object type and target servers. It is stamped into each
        /// new StoreItem, and a stored layout whose key differs from it is not restored.
        /// </summary>
        private string preferenceKey;
        /// <summary>
        /// Cache of created views, keyed by view id and filled by ShowReportControl.
        /// ReportViewModel and ReportView index it with currentViewId, so they throw until that
        /// view has been shown, or after Clear empties it.
        /// </summary>
        private readonly IDictionary<string, (ReportViewModel vm, UserControl uc)> reportViewModels;
        /// <summary>
        /// Null and BLEmptyFilter both count as "no filter" through IsEmptyFilter. The raw value is
        /// still what Load hands to List.FilterLoad.
        /// </summary>
        private BLBaseFilter currentFilter;
        private ExplorerView explorer;
        private ExplorerViewModel explorerViewModel;
        private string reportId;
        private string reportPath;
        private ServerConnect currentServer;
        protected ISessionEnvironment sessionEnvironment;
        protected INavigationService navigationService;
        /// <summary>
        /// Init replaces it with the stored view id only when toolItems contains that id.
        /// ShowReport uses it as a dictionary key, so it must be non-null by then.
        /// </summary>
        protected string currentViewId;
        /// <summary>
        /// Its keys are the supported view ids; SupportedViews and CheckToolItem both read them.
        /// The subclass must fill it before base Init runs, because Init only restyles the items
        /// already present.
        /// </summary>
        protected readonly IDictionary<string, OptionCheckToolItemViewModel> toolItems;
        /// <summary>
        /// Exists only while the list is in a long-time call; SetLoadingState and ShowCallProgress
        /// create it on demand and reset it to null otherwise.
        /// </summary>
        private LongTimeCallService longTimeCallService;

        /// <summary>
        /// InitViewModel adds this event's current delegate to each multi-object view model.
        /// Handlers attached after a view is created therefore do not receive that view's selection
        /// changes.
        /// </summary>
        public event EventHandler<ChangeObjectEventArgs> AfterSelectedObject;

        protected ReportContext()
        {
            reportViewModels = new Dictionary<string, (ReportViewModel vm, UserControl uc)>();
            toolItems = new Dictionary<string, OptionCheckToolItemViewModel>();
        }

        /// <summary>
        /// Every tool item is forced into group 1 on the right before the list is stored.
        /// Preference lookup comes last because GetStoreLayout needs ExplorerName, so the explorer
        /// view model must already be set.
        /// </summary>
        public virtual void Init(BLViewListBase list)
        {
            foreach (var toolItem in toolItems.Values)
            {
                toolItem.Group = 1;
                toolItem.Position = ToolTypePosition.Right;
            }

            List = list;
            List.CompleteLoad += OnListLoadCompleted;

            preferenceKey = ReflectionManager.GetTypePreferenceKey(list.TypeObject, list.GetTargetServers());
            LoadCurrentViewIdFromPreference();
        }

        protected abstract (ReportViewModel vm, UserControl uc) CreateReportViewModel(string viewId);

        public void SetReportId(string reportId)
        {
            this.reportId = reportId;
        }

        public void SetServer(ServerConnect serverConnect)
        {
            currentServer = serverConnect;
        }

        public void SetExplorer(ExplorerView explorer)
        {
            this.explorer = explorer;
        }

        public void SetExplorerViewModel(ExplorerViewModel explorerViewModel)
        {
            this.explorerViewModel = explorerViewModel;
        }

        private GridNavigatorViewModel GridNavigatorViewModel => explorerViewModel.GridNavigatorViewModel;

        public void SetPath(string reportPath)
        {
            this.reportPath = reportPath;
        }

        public void SetNavigationService(INavigationService navigationService)
        {
            this.navigationService = navigationService;
        }

        public void SetSessionEnvironment(ISessionEnvironment sessionEnvironment)
        {
            this.sessionEnvironment = sessionEnvironment;
        }

        private ReportViewModel ReportViewModel => reportViewModels[currentViewId].vm;

        private UserControl ReportView => reportViewModels[currentViewId].uc;

        public BLViewListBase List { get; private set; }

        private IReadOnlyList<string> SupportedViews => toolItems.Keys.ToList();

        public IReadOnlyList<BLBase> GetObjectsFromView()
        {
            // The two view model interfaces are tried in this order; a view model implementing
            // neither makes the call throw TorsatraException.
            if (ReportViewModel is IMultiObjectsReportViewModel multiObjectsReportVM)
            {
                return multiObjectsReportVM.GetObjects();
            }

            if (ReportViewModel is ISingleObjectReportViewModel singleObjectReportVM)
            {
                return new List<BLBase> { singleObjectReportVM.Object };
            }

            throw new TorsatraException("IMultiObjectsReportViewModel or ISingleObjectReportViewModel must be implemented");
        }

        public IReadOnlyList<BLBase> SelectedObjects
        {
            get
            {
                if (ReportViewModel is IMultiObjectsReportViewModel multiObjectsReportVM)
                {
                    return multiObjectsReportVM.SelectedObjects;
                }

                if (ReportViewModel is ISingleObjectReportViewModel singleObjectReportVM)
                {
                    // A single-object view with no object yields an empty list, never a list
                    // holding null.
                    return singleObjectReportVM.Object == null ? new List<BLBase>() : new List<BLBase> { singleObjectReportVM.Object };
                }

                throw new TorsatraException("IMultiObjectsReportViewModel or ISingleObjectReportViewModel must be implemented");
            }
        }

        /// <summary>
        /// Null when nothing is selected. The null-conditional also covers a multi-object view
        /// model that returns null.
        /// </summary>
        public BLBase SelectedObject => SelectedObjects?.FirstOrDefault();

        private GridNavigatorView GridNavigator => explorer.GridNavigator;

        private PageNavigator PageNavigator => explorer.PageNavigator;

        private FilterViewModel FilterViewModel => explorerViewModel.FilterViewModel;

        private bool IsEmptyFilter => currentFilter == null || currentFilter is BLEmptyFilter;

        public BLBaseFilter CurrentFilter
        {
            // Callers see null for an empty filter, while the setter stores whatever it is given,
            // BLEmptyFilter included.
            get => IsEmptyFilter ? null : currentFilter;
            set => currentFilter = value;
        }

        private void SetFilterToFilterControl(BLBaseFilter filter)
        {
            // A null filter is still passed on so the control shows nothing; the saved and
            // apply-on-select flags are only copied from a real filter.
            FilterViewModel.SetDisplayedObject(List.Key, filter);
            if (filter != null)
            {
                FilterViewModel.SetNotSaved(filter.Native);
                FilterViewModel.SetApplyOnSelectFilter(filter.ApplyOnSelect);
            }
        }

        protected GridNavigatorViewOption ViewOption => GridNavigatorViewOption.VisibleToolItems
                                                        | GridNavigatorViewOption.VisibleToolLabels
                                                        | GridNavigatorViewOption.VisibleToolSubLabels
                                                        | GridNavigatorViewOption.VisibleToolButtons;

        /// <summary>
        /// ViewOption includes VisibleToolButtons, so this evaluates to true.
        /// </summary>
        private bool IsVisibleTools => (ViewOption & GridNavigatorViewOption.VisibleToolButtons) != 0;

        private IReadOnlyList<ReportViewModel> GetViewModels() => reportViewModels.Values.Select(tuple => tuple.vm).ToList();

        /// <summary>
        /// Every created view model is re-applied, not only the visible one, so views shown later
        /// already reflect the new offset.
        /// </summary>
        public void OnTimeOffsetChanged()
        {
            foreach (var viewModel in GetViewModels())
            {
                viewModel.ApplyData();
            }
        }

        private void ClearReportData()
        {
            foreach (var viewModel in GetViewModels())
            {
                viewModel.ClearData();
            }
        }

        /// <summary>
        /// currentViewId is set first because ShowReportControl and EnableExplorerToolItems read
        /// the current view through it. The view's data is cleared last; only views implementing
        /// IStoreLayoutReportView get the Loaded handler, which refills them from List through
        /// AddData.
        /// </summary>
        protected void ChangeView(string viewId)
        {
            currentViewId = viewId;

            SaveViewId(viewId);
            ShowReportControl(viewId);

            EnableExplorerToolItems(true);

            ReportViewModel.ClearData();
        }

        private void SaveTablePreference(object sender, EventArgs args)
        {
            SaveTablePreference(currentViewId, ReportView);
        }

        /// <summary>
        /// Starts a fresh StoreItem when none is stored or its version differs from the list type's
        /// current version. For example, a version 2 item read under version 3 is replaced,
        /// dropping every saved view layout. Otherwise the existing item is updated in place, so
        /// layouts of other views survive.
        /// </summary>
        private void SaveTablePreference(string viewId, UserControl reportView)
        {
            var version = VersionController.Instance.GetClassVersionFull(List.TypeObject);

            var storeLayout = GetStoreLayout();
            if (storeLayout == null || storeLayout.Version != version)
            {
                storeLayout = new StoreItem(version, preferenceKey);
            }

            storeLayout.ViewId = viewId;

            // SaveViewId passes a null view, so this is skipped and only the selected view id
            // changes.
            if (reportView is IStoreLayoutReportView storeLayoutReport)
            {
                storeLayout.SetStoreLayout(viewId, storeLayoutReport.GetStoreLayout());
            }

            PreferenceManager.Instance.SaveTablePrefs(currentServer, ExplorerName, reportId, storeLayout);
        }

        private void SaveViewId(string viewId)
        {
            SaveTablePreference(viewId, null);
        }

        private StoreItem GetStoreLayout()
        {
            return PreferenceManager.Instance.LoadTablePrefs(currentServer, ExplorerName, reportId);
        }

        private void LoadCurrentViewIdFromPreference()
        {
            var storeItem = GetStoreLayout();
            if (storeItem == null || string.IsNullOrEmpty(storeItem.ViewId))
            {
                return;
            }

            // A stored id that is not among the tool item keys is ignored, leaving currentViewId
            // as it was.
            if (SupportedViews.Contains(storeItem.ViewId))
            {
                currentViewId = storeItem.ViewId;
            }
        }

        private void LoadControlLayoutFromPreference(string viewId, UserControl reportView)
        {
            var version = VersionController.Instance.GetClassVersionFull(List.TypeObject);

            var storeLayout = GetStoreLayout();
            // Nothing is restored when there is no stored item, or when its version or preference
            // key differs from the current ones.
            if (storeLayout == null || storeLayout.Version != version || storeLayout.PreferenceKey != preferenceKey)
            {
                return;
            }

            if (CollectionUtils.IsEmpty(storeLayout.Layouts) || !storeLayout.Layouts.ContainsKey(viewId))
            {
                return;
            }

            if (!(reportView is IStoreLayoutReportView storeLayoutReport))
            {
                return;
            }

            try
            {
                storeLayoutReport.RestoreLayout(storeLayout.Layouts[viewId]);
            }
            catch (Exception exception)
            {
                MessageHelper.LogGUIError($"Error during restore layout for report [{ExplorerName}/{reportPath}] at server [{currentServer.ServerName}]", exception);
                PreferenceManager.Instance.ClearTablePrefs(currentServer, ExplorerName, reportId);
            }
        }

        /// <summary>
        /// Resets three places together: the page navigator's record text, the list, and every
        /// created view model.
        /// </summary>
        public void ClearData()
        {
            PageNavigator.TotalRecordsString = ResAM.EMPTY_DATA;
            List.Clear();
            ClearReportData();
        }

        public void Clear()
        {
            // Unsubscribing first means a load that completes later cannot reach the view models
            // that are cleared and disposed below.
            List.CompleteLoad -= OnListLoadCompleted;

            foreach (var (vm, uc) in reportViewModels.Values)
            {
                ClearReportViewModel(vm, uc);
            }

            // After this the cache is empty, so the next ShowReportControl recreates each view
            // through CreateReportViewModel.
            reportViewModels.Clear();
        }

        /// <summary>
        /// Reverses the subscriptions made in InitViewModel before the view model is cleared and
        /// its control disposed, if the control is IDisposable.
        /// </summary>
        protected virtual void ClearReportViewModel(ReportViewModel reportViewModel, UserControl reportView)
        {
            if (reportView is IStoreLayoutReportView storeLayoutReport)
            {
                reportView.Loaded -= OnReportViewLoaded;
                storeLayoutReport.ViewLayout -= SaveTablePreference;
            }

            if (reportViewModel is IMultiObjectsReportViewModel multiObjectsReport)
            {
                multiObjectsReport.AfterSelectedObject -= AfterSelectedObject;
            }

            reportViewModel.Clear();
            (reportView as IDisposable)?.Dispose();
        }

        public void Load()
        {
            // A second Load during a running load is ignored rather than starting another query.
            if (List.IsLoading)
            {
                return;
            }

            ClearData();

            // The filter must be on the list before Load starts the query. The raw field is used,
            // so a BLEmptyFilter is passed through unchanged.
            List.FilterLoad = currentFilter;
            List.Load();

            // The wait state is shown only if the list is still not loaded after Load returns;
            // OnListLoadCompleted later turns it off.
            if (!List.IsLoad)
            {
                SetLoadingState(true);
            }
        }

        /// <summary>
        /// Three cases: already loaded does nothing; a load in progress only shows the wait state
        /// again; otherwise a new Load starts.
        /// </summary>
        public void LoadData()
        {
            if (List.IsLoad)
            {
                return;
            }

            if (List.IsLoading)
            {
                SetLoadingState(true);
                return;
            }

            Load();
        }

        public void UpdateData()
        {
            ReportViewModel.UpdateData(List);
        }

        public void ApplyData()
        {
            ReportViewModel.ApplyData();
        }

        /// <summary>
        /// ClearData runs before LoadData, so the list is emptied first and LoadData then decides
        /// from the list's state whether a new load starts.
        /// </summary>
        public void Reload()
        {
            ClearData();
            LoadData();
        }

        public void ReloadReport()
        {
            MainManager.Invoke(Reload);
        }

        public void ApplyFilter()
        {
            if (List.IsLoading)
            {
                return;
            }

            // The query id is reset, and a real filter's query is reset, even when the filter was
            // not applied. Only an applied filter triggers a reload.
            var wasApplied = List.ApplyFilter(currentFilter);
            List.CurrentQueryId = null;
            if (!IsEmptyFilter)
            {
                currentFilter.SetQuery(null);
            }

            if (wasApplied)
            {
                Reload();
            }
        }

        public void Refresh()
        {
            // With a real filter, refreshing goes through the filter view model instead of
            // reloading here directly.
            if (!IsEmptyFilter)
            {
                FilterViewModel.ApplyFilter();
                return;
            }

            List.CurrentQueryId = null;
            Reload();
        }

        /// <summary>
        /// The isLoaded flag is not checked: the current view's data is replaced with whatever List
        /// holds, and the loading state always ends.
        /// </summary>
        private void OnListLoadCompleted(BLViewListBase list, bool isLoaded)
        {
            ReportViewModel.ClearData();
            ReportViewModel.AddData(List);
            SetLoadingState(false);
        }

        /// <summary>
        /// In a long-time call the progress window is shown. After one ends, the existing service
        /// is the sign to hide that window and drop the service. A normal call with no service does
        /// nothing here.
        /// </summary>
        public void ShowCallProgress()
        {
            if (List.IsLongTimeCall)
            {
                if (longTimeCallService == null)
                {
                    CreateLongTimeCallService();
                }

                SetLoadingState(true);
            }
            else
            {
                if (longTimeCallService != null)
                {
                    SetLoadingState(false);
                    longTimeCallService = null;
                }
            }
        }

        public void SetLoadingState(bool isLoading)
        {
            // Loading shows either the long-call progress window, which needs the service, or the
            // plain wait window, and disables the explorer tool items. Finishing hides the window
            // and re-enables them.
            if (isLoading)
            {
                if (List.IsLongTimeCall)
                {
                    if (longTimeCallService == null)
                    {
                        CreateLongTimeCallService();
                    }

                    GridNavigator.ShowLongTimeCallProgressWindow(longTimeCallService);
                }
                else
                {
                    longTimeCallService = null;
                    GridNavigator.ShowWaitWindow();
                }

                EnableExplorerToolItems(false);
            }
            else
            {
                GridNavigator.HideWaitWindow();
                EnableExplorerToolItems(true);
            }
        }

        private void EnableExplorerToolItems(bool enable)
        {
            if (enable)
            {
                // No session environment counts as copy and export allowed. For example, a
                // printable view under a session that disables copy and export gets neither print
                // nor export; requery follows List.EnableRequery alone.
                var isCopyAndExportEnabled = sessionEnvironment == null || sessionEnvironment.EnableCopyAndExportData;
                var enablePrintButton = ReportView is IPrintableReportView && isCopyAndExportEnabled;
                var enableExportToXlsButton = ReportView is IExportToXlsReportView && isCopyAndExportEnabled;

                GridNavigatorViewModel.EnableToolItems(List.EnableRequery, enablePrintButton, enableExportToXlsButton);
            }
            else
            {
                GridNavigatorViewModel.DisableToolItems();
            }
        }

        private void CheckToolItem(string viewId)
        {
            // An id without a tool item is ignored.
            if (toolItems.TryGetValue(viewId, out var item))
            {
                item.State = true;
            }
        }

        public void ShowReport(bool isIgnoreContext, BLBaseFilter filter)
        {
            // The filter is stored as given, null included. Changing IgnoreContext clears the old
            // data before the flag flips.
            currentFilter = filter;
            if (List.IgnoreContext != isIgnoreContext)
            {
                ClearData();
                List.IgnoreContext = isIgnoreContext;
            }

            if (List.TypeFilter != null && List.VisibleFilter)
            {
                // The filter control is filled only when the filter has properties beyond the
                // common top ones. For example, 5 property descriptors against 3 common ones show
                // it, while 3 against 3 skip it and leave the page navigator as it was.
                if (filter is IViewObject viewFilter &&
                    ReflectionManager.GetPropertyDescriptorCollection(viewFilter).Count > viewFilter.GetCommonTopProperties().Length)
                {
                    SetFilterToFilterControl(filter);

                    PageNavigator.Visible = filter.HasPaging;

                    // A filter that is not applied on select, with no real data and no virtual
                    // apply, must be run by the user first.
                    if (!filter.ApplyOnSelect && !List.HasRealData && !List.VirtualApply)
                    {
                        // Unless a load is running, the list is marked loaded so LoadData will not
                        // query, and the record text asks for a filter instead.
                        List.IsLoad = !List.IsLoading;
                        PageNavigator.TotalRecordsString = ResAM.NEED_FOR_FILTER;
                    }
                }
            }

            GridNavigatorViewModel.SetBarToolItems(toolItems.Values.ToList());

            CheckToolItem(currentViewId);
            ShowReportControl(currentViewId);

            // A long-time call already running shows its progress and keeps the tools disabled;
            // otherwise the tools are enabled for the shown view.
            if (List.IsLongTimeCall)
            {
                SetLoadingState(true);
            }
            else
            {
                EnableExplorerToolItems(true);
            }

            FilterViewModel.LoadData();
        }

        private void AddData()
        {
            // Skipped for an empty list or a view already filled, so a view that
            // OnListLoadCompleted already filled is not given the same rows twice.
            if (List.Any() && !ReportViewModel.IsFilled)
            {
                ReportViewModel.AddData(List);
            }
        }

        private void ShowReportControl(string viewId)
        {
            // The page navigator is hidden and the old view removed before the new one is
            // inserted; the navigator returns only when the list's filter is visible.
            GridNavigatorViewModel.ShowPageNavigator = false;
            GridNavigator.RemoveReportView();

            if (!reportViewModels.ContainsKey(viewId))
            {
                var tuple = InitViewModel(viewId);
                reportViewModels.Add(viewId, tuple);
            }

            GridNavigatorViewModel.ShowPageNavigator = List.VisibleFilter;
            GridNavigator.SetReportView(ReportView, IsVisibleTools);
        }

        private (ReportViewModel, UserControl) InitViewModel(string viewId)
        {
            var tuple = CreateReportViewModel(viewId);
            var reportView = tuple.uc;
            // Only views that store layouts get the Loaded and ViewLayout handlers, so only they
            // restore layouts and save them on change. Init runs after the handlers are attached.
            if (reportView is IStoreLayoutReportView storeLayoutReport)
            {
                reportView.Loaded += OnReportViewLoaded;
                storeLayoutReport.ViewLayout += SaveTablePreference;
            }

            if (tuple.vm is IMultiObjectsReportViewModel multiObjectsReport)
            {
                multiObjectsReport.AfterSelectedObject += AfterSelectedObject;
            }

            tuple.vm.Init();

            return tuple;
        }

        private void OnReportViewLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Reads currentViewId rather than the sender, so it restores and fills whichever view
            // is current when Loaded fires.
            LoadControlLayoutFromPreference(currentViewId, ReportView);
            AddData();
        }

        public virtual bool EnableIgnoreContext => true;

        public virtual bool IsOpenCardAllowed => true;

        public string ExplorerName => explorerViewModel.ExplorerName;

        private void CreateLongTimeCallService()
        {
            longTimeCallService = new LongTimeCallService(List, TaskJournalManager.Instance);
        }

        public void CancelCall()
        {
            // Cancelling is only sent while the list is loading; it is sent by the list's call id
            // to TaskJournalManager.
            if (!List.IsLoading)
            {
                return;
            }

            TaskJournalManager.Instance.CancelTask(List.CallId);
        }
    }
}
