/*
 * Process-wide registry that routes changed business objects to the views showing their type.
 * Views register under their TypeObject; Reload groups incoming objects by type and hands each
 * group to every view registered for it, and Reset tells each view once to clear. One mutex guards
 * both lazy creation and the registry, and viewer callbacks run after the lock is released, on a
 * copied list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    public class ReloadNotifyManager
    {
        private static ReloadNotifyManager instance;
        public static ReloadNotifyManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new ReloadNotifyManager();
                        }
                    }
                }
                return instance;
            }
        }
        private static readonly object mutex = new object();
        private readonly IDictionary<Type, IList<IViewer>> viewersByTypes = new Dictionary<Type, IList<IViewer>>();

        public void Register(IViewer view)
        {
            lock(mutex)
            {
                var viewedType = view.TypeObject;
                // A list is created on the first registration of a type; adding the same view
                // twice leaves one entry.
                if (!viewersByTypes.ContainsKey(viewedType))
                {
                    viewersByTypes.Add(viewedType, new List<IViewer>());
                }
                if (!viewersByTypes[viewedType].Contains(view))
                {
                    viewersByTypes[viewedType].Add(view);
                }
            }
        }

        public void Unregister(IViewer view)
        {
            lock (mutex)
            {
                // Keys are copied because emptied entries are removed inside the loop, which would
                // break enumeration of the live key collection.
                foreach (var type in new List<Type>(viewersByTypes.Keys))
                {
                    if (viewersByTypes.ContainsKey(type))
                    {
                        var viewers = viewersByTypes[type];
                        if (viewers.Contains(view))
                        {
                            viewers.Remove(view);
                        }
                        // Types left without views are removed from the map.
                        if (!viewers.Any())
                        {
                            viewersByTypes.Remove(type);
                        }
                    }
                }
            }
        }
        public void Reload(IReadOnlyList<BLBase> objects, IReadOnlyList<object> context)
        {
            // An empty list has nothing to route; a null list throws here.
            if (objects.Count == 0)
            {
                return;
            }

            var objectsByTypes = new Dictionary<Type, List<BLBase>>();

            foreach (var obj in objects)
            {
                // A ChangedPropertyContainer is routed by the type it reports, not its own.
                // Example: objects a1, a2, b1 with one view on A's type and two on B's gives the
                // first view [a1, a2] and each B view [b1], all with the same context.
                var type = obj is ChangedPropertyContainer propertyContainer
                    ? propertyContainer.ReportObjectType
                    : obj.GetType();

                if (!objectsByTypes.ContainsKey(type))
                {
                    objectsByTypes.Add(type, new List<BLBase>());
                }
                objectsByTypes[type].Add(obj);
            }

            foreach (var type in objectsByTypes.Keys)
            {
                List<IViewer> viewersToRefresh = null;
                lock (mutex)
                {
                    if (viewersByTypes.ContainsKey(type))
                    {
                        // The copy lets Refresh register or unregister views without disturbing
                        // this loop.
                        viewersToRefresh = new List<IViewer>(viewersByTypes[type]);
                    }
                }
                if (viewersToRefresh != null)
                {
                    foreach (var view in viewersToRefresh)
                    {
                        view.Refresh(objectsByTypes[type], context);
                    }
                }
            }
        }

        public void Reset()
        {
            List<IViewer> viewes;
            lock (mutex)
            {
                // Distinct means a view listed under more than one type is reset only once.
                viewes = viewersByTypes.Values.SelectMany(viewers => viewers).Distinct().ToList();
            }
            foreach (var viewer in viewes)
            {
                viewer.Reset();
            }
        }
    }
}
