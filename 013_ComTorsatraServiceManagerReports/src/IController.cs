/*
 * IController exposes the current node, server, selection, grid navigator and report context to
 * reports and actions, and lets them open, refresh or check objects. ILinksManager follows a link
 * from a list of objects, chosen by a string key.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public interface IController
    {
        Nodes.BLNode CurrentNode { get; }
        BLBase FirstSelectedObject { get; }
        IReadOnlyList<BLBase> SelectedObjects { get; }
        CommManagers.ServerConnect CurrentServer { get; }
        UIComponents.BaseUIC.GridNavigators.GridNavigatorView GridNavigator { get; }
        string ExplorerName { get; }

        object GetRootObject();
        void OpenServer(BLBase obj);
        void RefreshSelectedObject();
        void OpenObject(BLBase obj, bool readOnly);
        bool IsRootObject(ILinkValue value);
        IReportContext CurrentReportContext { get; }
        ILinksManager LinksManager { get; }
    }

    public interface ILinksManager
    {
        /// <summary>
        /// Takes the whole object list at once, along with the key that selects the link.
        /// </summary>
        void Goto(IReadOnlyList<BLBase> objects, string linkKey);
    }
}
