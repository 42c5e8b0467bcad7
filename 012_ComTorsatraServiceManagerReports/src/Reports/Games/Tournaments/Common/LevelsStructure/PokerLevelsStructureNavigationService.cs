/*
 * Lets a structure selector open the level structure window for one fixed tournament type and
 * receive the saved result through a callback. The three permissions are checked once, in the
 * constructor, and exposed as flags. Each navigation call creates its own
 * PokerLevelsStructureActionLogic, so callbacks from different windows stay separate.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure
{
    class PokerLevelsStructureNavigationService
    {
        private readonly IServer server;
        private readonly TournamentType tournamentType;

        public PokerLevelsStructureNavigationService(IServer server, TournamentType tournamentType)
        {
            this.server = server;
            this.tournamentType = tournamentType;

            CreateEnabled = PermissionsUtils.Check("Create poker level structure", server);
            EditEnabled = PermissionsUtils.Check("Edit poker level structure", server);
            ViewEnabled = PermissionsUtils.Check("View poker level structure", server);
        }

        /// <summary>
        /// The callback is attached before Create opens the window, because the window's services
        /// copy the handler list when they are built; attaching it later would leave them without
        /// it.
        /// </summary>
        public void Add(Action<SavePokerLevelsStructureEventArgs> action)
        {
            var actionLogic = new PokerLevelsStructureActionLogic(server);
            actionLogic.OnLevelStructureSaved += action;
            actionLogic.Create(tournamentType);
        }

        public void Edit(BLBaseGUID levelStructureId, Action<SavePokerLevelsStructureEventArgs> action)
        {
            var actionLogic = new PokerLevelsStructureActionLogic(server);
            actionLogic.OnLevelStructureSaved += action;
            actionLogic.Edit(tournamentType, levelStructureId);
        }

        /// <summary>
        /// No callback is attached because view mode saves nothing.
        /// </summary>
        public void View(BLBaseGUID levelStructureId)
        {
            new PokerLevelsStructureActionLogic(server).View(tournamentType, levelStructureId);
        }

        public bool ViewEnabled { get; }
        public bool CreateEnabled { get; }
        public bool EditEnabled { get; }
    }
}
