/*
 * Gates rake structure actions by permission and starts them through RakeStructureActionLogic. The
 * three flags are checked against the server once, in the constructor, so this instance does not
 * see later permission changes. Each Add, View or Edit builds a new RakeStructureActionLogic. For
 * Add and Edit, the caller's callback is attached to AfterSave before the action starts, so it is
 * already in place when the save happens.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game
{
    internal class RakeStructureNavigationService
    {
        private readonly IServer server;

        public RakeStructureNavigationService(IServer server, string createPermission, string editPermission, string viewPermission)
        {
            this.server = server;

            CreateEnabled = PermissionsUtils.Check(createPermission, server);
            EditEnabled = PermissionsUtils.Check(editPermission, server);
            ViewEnabled = PermissionsUtils.Check(viewPermission, server);
        }

        public bool ViewEnabled { get; }

        public bool CreateEnabled { get; }

        public bool EditEnabled { get; }

        public void Add(Action<bool, BLRakeStructureListItem> action)
        {
            var rakeStructureCreator = new RakeStructureActionLogic(server);
            rakeStructureCreator.AfterSave += action;
            rakeStructureCreator.Create();
        }

        /// <summary>
        /// Takes no callback, so no caller is told how the view ends.
        /// </summary>
        public void View(BLBaseGUID levelStructureId)
        {
            var rakeStructureCreator = new RakeStructureActionLogic(server);
            rakeStructureCreator.View(levelStructureId);
        }

        public void Edit(BLBaseGUID levelStructureId, Action<bool, BLRakeStructureListItem> action)
        {
            var rakeStructureCreator = new RakeStructureActionLogic(server);
            rakeStructureCreator.AfterSave += action;
            rakeStructureCreator.Edit(levelStructureId);
        }
    }
}
