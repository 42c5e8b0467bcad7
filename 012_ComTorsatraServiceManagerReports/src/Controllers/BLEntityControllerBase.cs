/*
 * Loads a set of root entities by GUID and shows each one as a root node in an explorer tree. Load
 * stores the ids, builds a root view list with the default filter, subscribes OnLoadCompleteList
 * and starts loading. When loading completes, the loaded objects are cached by GUID, the tree is
 * cleared, and LoadTree adds one node per cached object. Logging in reloads only the ids that
 * belong to that server, and logging out clears the controls. ClearAll detaches the handler and
 * empties the ids, the cache and the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Controllers
{
	/// <summary>
	/// Controllers with explorer trees contains objects in node.row.
	/// For example: accounts, players...
	/// </summary>
	public abstract class BLEntityControllerBase : BLControllerBaseSM
	{
		/// <summary>
		/// Loaded root objects keyed by GUID. OnLoadCompleteList fills it, and LoadTree reads it to
		/// build the root nodes.
		/// </summary>
		private readonly IDictionary<BLGUID, BLBase> contextObjects =
			new Dictionary<BLGUID, BLBase>();

		private BLViewListBase rootList;
		/// <summary>
		/// Every id passed to the public Load. GetContextForList returns these when context is
		/// ignored, and OnLogin filters them by server.
		/// </summary>
		private ICollection<BLGUID> contextIds;

		protected BLEntityControllerBase(string explorerId) : base(explorerId) {}

		protected abstract string GetRootCaption(BLBase rootObject);

		protected override object CurrentContextId => ((BLBase)GetRootObject()).Guid;

		public override void Load(BLGUIDList guids)
		{
			// The ids are copied into this controller's own list, so the ClearAll later clears
			// that list and not the caller's collection.
			contextIds = guids.Cast<BLGUID>().ToList();
			Load(contextIds);
		}

		private void Load(ICollection<BLGUID> guids)
		{
			// A new root list is created and subscribed on every load, including each reload
			// triggered by login.
			rootList = CreateRootList();
			rootList.CompleteLoad += OnLoadCompleteList;

			var ids = guids.Cast<object>().ToList();
			rootList.SetContextIdObjects(ids);
			rootList.CurrentQueryId = null;

			// Используем параметры фильтра по умолчанию
			rootList.FilterLoad = FilterManager.Instance.GetNewFilter(rootList.TypeFilter, guids.First().Server);

			rootList.Load();
		}

		private void OnLoadCompleteList(BLViewListBase list, bool isLoaded)
		{
			// Stops if loading failed or the check rejects the list; a subclass check may also
			// remove items before they are cached.
			if (!isLoaded || !CheckContextObjects(rootList)) return;

			contextObjects.Clear();
			// An object whose GUID is already present replaces the earlier entry.
			foreach (BLBase item in rootList)
				contextObjects[item.Guid] = item;

			TreeNavigatorViewModel.ClearTree();
			LoadTree();
		}

		protected virtual bool CheckContextObjects(BLViewListBase list) => list.Any();

		protected override void LoadTree()
		{
			if (contextObjects.Any())
			{
				var captions = new List<string>();

				foreach (KeyValuePair<BLGUID,BLBase> localContextObject in contextObjects)
				{
					BLBase rootObject = localContextObject.Value;
					string caption    = GetRootCaption(rootObject);
					captions.Add(caption);

					// A hidden object gets an empty root node; any other object gets its own list
					// narrowed to its single GUID.
					if (NeedHideTree(rootObject))
						AddEmptyRootNode(caption, rootObject);
					else
					{
						BLGUID    localContextObjectKey = localContextObject.Key;
						BLViewListBase localRootList    = CreateRootList();
						localRootList.SetContextIdObject(localContextObjectKey);

						AddRootNode(caption, rootObject, localRootList);
					}
				}

				SetExplorerTabText(captions);
			}

			// Runs even when no objects were loaded.
			InitComplete();
		}

		protected override IReadOnlyList<object> GetContextForList(bool isIgnoreContext)
		{
			if (isIgnoreContext)
				return contextIds.ToList();

			var accountSummaryInfo = (BLBase)GetRootObject();
			return new List<object> { accountSummaryInfo.Guid };
		}

		protected override void OnLogin(ServerConnect server)
		{
			try
			{
				// Compares server references, so only ids from this exact connection are reloaded.
				var ids = contextIds.Where(contextId => (object)contextId.Server == server).ToList();
				Load(ids);
			}
			catch (Exception exception)
			{
				MessageHelper.LogGUIError(exception);
				throw;
			}
		}

		protected override void OnLogout(ServerConnect server)
		{
			try
			{
				ClearAllControls();

				RefreshTree();
			}
			catch (Exception exception)
			{
				MessageHelper.LogGUIError(exception);
				throw;
			}
		}

		protected override void ClearAll()
		{
			base.ClearAll();

			contextIds.Clear();
			contextObjects.Clear();
			// Detaches the handler so this list no longer rebuilds the tree after it is cleared.
			rootList.CompleteLoad -= OnLoadCompleteList;
			rootList.Clear();
		}
	}
}
