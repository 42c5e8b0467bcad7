/*
 * Opens the tournament jackpot dialog for creating or editing a jackpot by pairing a
 * TournamentJackpotForm view with a TournamentJackpotService model under a
 * TournamentJackpotPresenter. The server is kept for building each model. The caller's callback
 * goes straight to the model. Create and edit permissions are read from that server once, when the
 * service is constructed.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Jackpot {
    class JackpotNavigationService {
        private readonly IServer server;

        public JackpotNavigationService(IServer server) {
            this.server = server;

            // Both flags are computed only here, so a permission granted or revoked later is not
            // seen by this instance.
            CreateEnabled = PermissionsUtils.Check("Create tournament jackpot", server);
            EditEnabled = PermissionsUtils.Check("Edit jackpot", server);
        }
        public bool CreateEnabled { get; }

        public bool EditEnabled { get; }

        public void Add(Action<bool, BLJackpotInfo> action) {
            var view = new TournamentJackpotForm(OperationType.Create);
            // No jackpot id is passed here, unlike Edit, matching the form's Create operation.
            var model = new TournamentJackpotService(server, null, action);
            new TournamentJackpotPresenter(view, model).Show();
        }

        public void Edit(BLBaseGUID jackpotId, Action<bool, BLJackpotInfo> action) {
            var view = new TournamentJackpotForm(OperationType.Edit);
            var model = new TournamentJackpotService(server, jackpotId, action);
            new TournamentJackpotPresenter(view, model).Show();
        }

        public void View(BLBaseGUID jackpotId) {
        }
    }
}
