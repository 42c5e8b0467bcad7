/*
 * Drives the live-tournament setting editor in satellite mode. Create, Edit and View record the
 * pocket type and wallet before the form opens, and Init copies them into the bean. On save,
 * OnSaveSetting subscribers receive the setting that was opened for editing and the current one,
 * and then the base save runs with true.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries
{
    class PokerSatelliteLiveTournamentSettingActionLogic : OpenPokerLiveTournamentSettingActionLogic
    {
        private PocketType? pocketType;
        private BLBaseGUID walletId;
        private BLBaseTournamentSetting initialTournamentSetting;

        public event Action<BLBaseTournamentSetting, BLBaseTournamentSetting> OnSaveSetting;

        /// <summary>
        /// Passes null for the base's last two arguments. The bean is marked as a satellite before
        /// any form is shown.
        /// </summary>
        public PokerSatelliteLiveTournamentSettingActionLogic(IServer server) : base(server, null, null)
        {
            bean.IsSatellite = true;
        }

        public void Create(PocketType? pocketType, BLBaseGUID walletId)
        {
            this.pocketType = pocketType;
            this.walletId = walletId;

            Create();
        }

        public void Edit(BLBaseTournamentSetting tournamentSetting)
        {
            // Only Edit sets initialTournamentSetting. After a Create on a fresh instance it is
            // still null, so OnSaveSetting then receives null as its first argument.
            initialTournamentSetting = tournamentSetting;
            pocketType = tournamentSetting.PocketType;
            walletId = tournamentSetting.WalletId;

            bean.TournamentTypeChanged = TournamentTypeChanged;
            // The form is shown for the setting's tournament type in edit mode before the setting
            // itself is loaded through OnLoadEditTournamentSetting.
            Show(tournamentSetting.TournamentType, OperationType.Edit);
            OnLoadEditTournamentSetting(tournamentSetting);
        }

        public override void View(BLBaseTournamentSetting tournamentSetting, string tournamentStatus = null)
        {
            pocketType = tournamentSetting.PocketType;
            walletId = tournamentSetting.WalletId;

            // Any tournament status passed in is dropped; the base always receives null.
            base.View(tournamentSetting, null);
        }

        protected override void Init()
        {
            // Base Init runs first, so these two assignments come last and replace any pocket or
            // wallet it set in the bean.
            base.Init();

            bean.SelectedPocketType = pocketType;
            bean.SelectedWalletId = walletId;
        }

        private void OnSave()
        {
            // Subscribers are notified before OnSave(true). With no subscriber, the save still
            // runs.
            OnSaveSetting?.Invoke(initialTournamentSetting, TournamentSetting);
            OnSave(true);
        }

        protected override void Save()
        {
            OnSave();
        }
    }
}
