/*
 * Keeps a list of business objects that is loaded from a report service call and then kept in step
 * with objects changed elsewhere. Init copies the report descriptor's settings, and the context
 * objects fix which servers are queried and which filter arguments are sent. Load then starts an
 * asynchronous call, and only the newest call's completion or failure refills the list and raises
 * CompleteLoad. After a successful load the list registers with ReloadNotifyManager, and Clear
 * unregisters it. Between loads, Refresh merges added, changed and deleted objects into the list,
 * or reloads everything when the descriptor asks for a full reload.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public class BLViewListBase : List<BLBase>, IViewer
    {
        /// <summary>
        /// Raised with true after a successful load and with false after a failed call, always
        /// routed through MainManager.Invoke; exceptions thrown by handlers are passed to
        /// MessageHelper.ProcessError.
        /// </summary>
        public event Action<BLViewListBase, bool> CompleteLoad;
        /// <summary>
        /// Raised only when Refresh merged at least one object; a full reload reports through
        /// CompleteLoad instead.
        /// </summary>
        public event EventHandler Refreshed;
        public event Action<BLViewListBase, double?> LoadingProgressChanged;

        public bool VirtualApply { get; set; }
        public bool VisibleFilter { get; set; }
        public BLBaseFilter FilterLoad { get; set; }

        /// <summary>
        /// The field is readonly and only ever cleared and refilled, so it is never null; the two
        /// setters replace its whole contents.
        /// </summary>
        private readonly List<object> contextIdObjects = new List<object>();
        /// <summary>
        /// AsReadOnly returns a wrapper over the live list, so a reference taken earlier shows the
        /// new contents after a later SetContextIdObject(s) call.
        /// </summary>
        public IReadOnlyList<object> ContextIdObjects => contextIdObjects.AsReadOnly();

        public void SetContextIdObject(object contextIdObject)
        {
            contextIdObjects.Clear();
            contextIdObjects.Add(contextIdObject);
        }

        public void SetContextIdObjects(IReadOnlyList<object> contextIdObjects)
        {
            this.contextIdObjects.Clear();
            this.contextIdObjects.AddRange(contextIdObjects);
        }

        public MethodId LoadingMethodId { get; private set; }
        public string CurrentQueryId { get; set; }

        public Type TypeFilter { get; private set; }

        /// <summary>
        /// Set false at the start of Load and by Clear; set true once a load succeeds, fails or is
        /// skipped, or when Refresh changed something.
        /// </summary>
        public bool IsLoad { get; set; } = false;

        public bool IsLoading { get; private set; }
        /// <summary>
        /// Set only by a successful completion and not reset by Clear, so it stays true after the
        /// first real load.
        /// </summary>
        public bool HasRealData { get; private set; } = false;

        public bool CanAddNewObjects { get; set; } = true;
        public bool EnableRequery { get; set; } = true;
        public string Key { get; set; }
        public bool IgnoreContext { get; set; }

        /// <summary>
        /// Taken from the call's TotalRecords rather than from Count, and zeroed by Clear.
        /// </summary>
        public long TotalCountRecord { get; private set; } = 0;

        private CasinoServiceMethodCall loadingMethod;

        public double? Progress { get; private set; }
        /// <summary>
        /// Becomes true once the call reports any progress value; Clear and Reset set Progress back
        /// to null.
        /// </summary>
        public bool IsLongTimeCall => Progress != null;

        public BLBaseGUID CallId { get; private set; }

        public bool IsShowAsCard { get; set; } = false;

        /// <summary>
        /// Copied from the descriptor in Init; when true, Refresh ignores the objects it is given
        /// and reloads the whole list.
        /// </summary>
        private bool fullReloadByChangedObjects = false;

        private string reportPath;
        #region Load

        /// <summary>
        /// Init must run first, because without a LoadingMethodId nothing happens and IsLoad stays
        /// false. The context objects must also be set, since GetLoadMethod reads them to build the
        /// target servers and the parameters.
        /// </summary>
        public void Load()
        {
            IsLoad = false;
            if (LoadingMethodId == null)
            {
                return;
            }
            // A filter that is not appliable ends the load as done without calling the service,
            // and the current items are left untouched.
            if (FilterLoad != null && !FilterLoad.IsAppliable())
            {
                IsLoad = true;
                return;
            }


            loadingMethod = GetLoadMethod();
            if (loadingMethod == null)
            {
                IsLoad = true;
                return;
            }
            if (contextIdObjects != null)
            {
                loadingMethod.SetContextObjects(contextIdObjects);
            }

            // The handlers are attached before StartAsync, so a call that finishes quickly cannot
            // raise its events before anyone listens.
            CallId = loadingMethod.CallId;
            loadingMethod.CallCompleted += OnCallCompleted;
            loadingMethod.CallFailed += OnCallFailed;
            loadingMethod.ProgressChanged += OnLoadingProgressChanged;
            IsLoading = true;

            loadingMethod.StartAsync();
        }


        private void OnLoadingProgressChanged(CasinoServiceMethodCall methodCall, double? progress)
        {
            MainManager.Invoke<double?>(OnLoadingProgressChangedInternal, progress);
        }

        /// <summary>
        /// Progress is stored before the event fires, so handlers that read Progress or
        /// IsLongTimeCall see the new value.
        /// </summary>
        private void OnLoadingProgressChangedInternal(double? progress)
        {
            try
            {
                Progress = progress;
                LoadingProgressChanged?.Invoke(this, progress);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(new TorsatraException("Progress changed error. MethodId : " + LoadingMethodId.Caption, ex));
            }
        }

        /// <summary>
        /// Clear unregisters the list and resets the counters before Load starts a fresh call.
        /// </summary>
        private void Reload()
        {
            Clear();
            Load();
        }
        #endregion


        #region Refresh

        public void Refresh(BLBase obj)
        {
            Refresh(new[] { obj }, null);
        }

        /// <summary>
        /// Each non-null object is merged by RefreshObject. The |= keeps the loop going after the
        /// first success, so every object is processed: for three objects where only the second is
        /// an accepted addition, updated ends up true and Refreshed fires once.
        /// </summary>
        public void Refresh(IReadOnlyList<BLBase> objects, IReadOnlyList<object> context = null)
        {
            if (fullReloadByChangedObjects)
            {
                Reload();
                return;
            }

            bool updated = false;
            foreach (var blBase in objects)
            {
                if (blBase == null)
                {
                    continue;
                }
                var result = RefreshObject(blBase, context);
                updated |= result;
            }
            if (updated == false)
            {
                return;
            }

            IsLoad = true;
            OnRefreshed();
        }

        private void OnRefreshed()
        {
            MainManager.Invoke(OnRefreshedInternal);
        }

        private void OnRefreshedInternal()
        {
            try
            {
                Refreshed?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }
        #endregion
        /// <summary>
        /// Dropping the query id here and in the filter makes the next GetLoadMethod send no
        /// earlier query id to parameters that support distributed queries.
        /// </summary>
        public void Reset()
        {
            FilterLoad?.SetQuery(null);
            CurrentQueryId = null;
            Progress = null;
        }

        /// <summary>
        /// The path is stored even when the descriptor is null, but then LoadingMethodId stays
        /// unset and Load does nothing.
        /// </summary>
        public void Init(ReportDescriptor type, string path)
        {
            reportPath = path;
            if (type == null)
            {
                return;
            }

            LoadingMethodId = type.LoadingMethodId;
            VisibleFilter = type.VisibleFilter;
            IsShowAsCard = type.IsShowAsCard;
            fullReloadByChangedObjects = type.FullReloadByChangedObjects;
            TypeObject = type.TargetObjectType;
            TypeFilter = type.FilterReportType;
        }

        /// <summary>
        /// Events from a call that is no longer the current one are ignored, so an outdated call
        /// cannot empty the list.
        /// </summary>
        private void OnCallFailed(BaseMethodCall call)
        {
            if (call != loadingMethod)
            {
                return;
            }
            Clear();
            IsLoad = true;
            loadingMethod = null;
            CallId = null;
            OnCompleteLoad(false);
        }

        /// <summary>
        /// The same guard drops results from a superseded call. On a match the list is refilled,
        /// and the query id and total count are kept for the next request.
        /// </summary>
        protected virtual void OnCallCompleted(BaseMethodCall call)
        {
            if (call != loadingMethod)
            {
                return;
            }
            Clear();

            // GetType() must equal TypeObject exactly, so objects of other types, including
            // subclasses, are left out.
            foreach (BLBase blBase in call.ReturnedObjects.Where(obj => obj.GetType() == TypeObject).Cast<BLBase>().ToList())
            {
                Add(blBase);
            }

            var casinoCall = (CasinoServiceMethodCall)call;
            CurrentQueryId = casinoCall.QueryId;
            TotalCountRecord = casinoCall.TotalRecords;
            FilterLoad?.SetChanged(false);
            IsLoad = true;
            HasRealData = true;
            // The list is registered only after a successful load; Clear, through OnClear, removes
            // the registration.
            ReloadNotifyManager.Instance.Register(this);
            OnCompleteLoad(true);
            loadingMethod = null;
            CallId = null;
        }

        private void OnCompleteLoad(bool isLoaded)
        {
            MainManager.Invoke<bool>(OnCompleteLoadInternal, isLoaded);
        }

        private void OnCompleteLoadInternal(bool isLoaded)
        {
            try
            {
                CompleteLoad?.Invoke(this, isLoaded);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(new TorsatraException("Loading error. MethodId : " + LoadingMethodId.Caption, ex));
            }
        }

        public Type TypeObject { get; private set; }

        /// <summary>
        /// TypeObject is passed as the only expected type, and every parameter that supports
        /// distributed queries receives CurrentQueryId, so a repeated load continues the same query
        /// until Reset clears it.
        /// </summary>
        private CasinoServiceMethodCall GetLoadMethod()
        {
            CasinoServiceMethodCall loadingCall = new ReportMethodCall(LoadingMethodId, GetLoadParameters(), new[] { TypeObject }, GetTargetServers(), reportPath);
            foreach (var parameter in loadingCall.Parameters)
            {
                var distributeQuery = parameter as IDistributeQuerySupport;
                if (distributeQuery != null && distributeQuery.IsDistributeQuerySupport)
                {
                    distributeQuery.SetQuery(CurrentQueryId);
                }
            }
            return loadingCall;
        }

        /// <summary>
        /// Collects the servers that the call is sent to. A server entry is used as it is, and a
        /// BLBase or BLGUID gives its Server; any other entry is ignored. Each server is cast to
        /// ServerConnect, and a server of any other type throws InvalidCastException.
        /// </summary>
        public IReadOnlyList<IServer> GetTargetServers()
        {
            if (contextIdObjects is null)
            {
                throw new NullReferenceException(nameof(contextIdObjects));
            }
            IList<ServerConnect> servers;
            if (contextIdObjects is IFragmented fragmentedObj)
            {
                servers = fragmentedObj.GetFragmentKeys().Cast<ServerConnect>().ToList();
            }
            else
            {
                servers = new List<ServerConnect>();
                foreach (var obj in contextIdObjects)
                {
                    ServerConnect server = null;
                    if (obj is IServer serverObj)
                    {
                        server = (ServerConnect)serverObj;
                    }
                    else if (obj is BLBase blBase)
                    {
                        server = (ServerConnect)blBase.Server;
                    }
                    else if (obj is BLGUID blbGuid)
                    {
                        server = (ServerConnect)blbGuid.Server;
                        if (servers.Contains(server))
                        {
                            server = null;
                        }
                    }

                    if (server != null)
                    {
                        servers.Add(server);
                    }
                }
            }

            return servers.Cast<IServer>().ToList();
        }

        /// <summary>
        /// A BLEmptyFilter sends no arguments at all. Otherwise the filter is sent as the only
        /// argument, after it is filled with the context ids when the context is made of objects
        /// rather than servers.
        /// </summary>
        protected virtual object[] GetLoadParameters()
        {
            if (FilterLoad is BLEmptyFilter)
            {
                return new object[0];
            }
            // First() throws InvalidOperationException when no context object is set, so at least
            // one is needed here.
            if (!(contextIdObjects.First() is ServerConnect))
            {
                // For an IGUIDArray filter type, the converted id array is sent in place of
                // FilterLoad, and every context entry must be a BLBaseGUID.
                if (TypeFilter == typeof(IGUIDArray))
                {
                    return new[] { BLHelper.ConvertBLGUIDArray(contextIdObjects.Cast<BLBaseGUID>().ToList()) };
                }

                var blWithGuidFilter = FilterLoad as IGUIDListFilter;
                if (blWithGuidFilter == null && TypeFilter == typeof(IGUIDListFilter))
                {
                    throw new ArgumentException("IGUIDListFilter cannot be null");
                }
                if (blWithGuidFilter != null)
                {
                    blWithGuidFilter.Ids = new BLGUIDList(contextIdObjects);
                }
            }
            return new object[] { FilterLoad };
        }

        #region Обновление данных внутри вьюверов

        /// <summary>
        /// When the context is made of objects and the new object carries a ContextId, the object
        /// is accepted only if that id matches a context entry, and CanAddNewObjects is not
        /// consulted. In every other case CanAddNewObjects must be true and the object's server
        /// must be one of the target servers.
        /// </summary>
        protected virtual bool IsSuitableNewObject(BLBase obj, IReadOnlyList<object> context)
        {
            if (!(contextIdObjects.FirstOrDefault() is ServerConnect))
            {
                var blWithContext = obj as INewContextObject;
                if (blWithContext != null)
                {
                    return CheckContexts(contextIdObjects, blWithContext.ContextId);
                }
            }
            return CanAddNewObjects && GetTargetServers().Contains(obj.Server);
        }

        private BLBase FindOldObject(BLBase newObject)
        {
            return FindByGuid(newObject.Guid);
        }

        /// <summary>
        /// Returns the first item whose Guid equals the given one, or null when there is none.
        /// </summary>
        public BLBase FindByGuid(BLGUID guid)
        {
            return this.FirstOrDefault(obj => guid.Equals(obj.Guid));
        }
        #endregion

        /// <summary>
        /// This hides List&lt;BLBase&gt;.Clear. A call made through a List&lt;BLBase&gt; reference
        /// reaches only the base method and skips the state reset below.
        /// </summary>
        public void Clear()
        {
            base.Clear();
            OnClear();
            TotalCountRecord = 0;
            Progress = null;
        }

        private void OnClear()
        {
            IsLoading = false;
            IsLoad = false;
            ReloadNotifyManager.Instance.Unregister(this);
        }

        /// <summary>
        /// Added objects of exactly TypeObject are appended when accepted. Any other object is
        /// matched to an existing item by Guid, and the method returns true only when the list was
        /// changed.
        /// </summary>
        private bool RefreshObject(BLBase obj, IReadOnlyList<object> context)
        {
            if (obj.StatusState == ObjectStatus.Added)
            {
                if (TypeObject != obj.GetType())
                {
                    return false;
                }

                if (!IsSuitableNewObject(obj, context))
                {
                    return false;
                }

                Add(obj);
                return true;
            }

            BLBase oldObj = FindOldObject(obj);
            if (oldObj == null)
            {
                return false;
            }
            // A property container updates the existing item in place and marks it Changed. This
            // check comes before the type check, so the container's own type does not matter.
            var changedPropertyContainer = obj as ChangedPropertyContainer;
            if (changedPropertyContainer != null)
            {
                oldObj.StatusState = ObjectStatus.Changed;
                oldObj.UpdateProperties(changedPropertyContainer.Data);
                return true;
            }

            if (TypeObject != obj.GetType())
            {
                return false;
            }

            // Deleted objects stay in the list; only the existing item's status is changed to
            // Deleted.
            if (obj.StatusState == ObjectStatus.Deleted)
            {
                oldObj.StatusState = obj.StatusState;
            }

            else
            {
                // The incoming instance replaces the old one at the same index, so the item order
                // is kept.
                int oldObjInd = IndexOf(oldObj);
                Remove(oldObj);
                Insert(oldObjInd, obj);
            }

            return true;
        }

        /// <summary>
        /// BLBase entries are compared by their Guid and BLGUID entries directly; entries of any
        /// other type never match, and an empty context returns false.
        /// </summary>
        protected static bool CheckContexts(IReadOnlyList<object> firstContext, BLGUID guid)
        {
            foreach (var contextId in firstContext)
            {
                if (contextId is BLBase blObject)
                {
                    if (blObject.Guid.Equals(guid))
                    {
                        return true;
                    }
                    continue;
                }
                if (contextId is BLGUID blbGuid)
                {
                    if (blbGuid.Equals(guid))
                    {
                        return true;
                    }
                    continue;
                }
                
            }
            return false;
        }

        /// <summary>
        /// The base implementation accepts every filter; subclasses can override it.
        /// </summary>
        public virtual bool ApplyFilter(BLBaseFilter filter)
        {
            return true;
        }
    }
}
