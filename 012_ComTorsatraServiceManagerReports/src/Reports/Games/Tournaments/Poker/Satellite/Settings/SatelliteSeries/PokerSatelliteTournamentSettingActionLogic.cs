/*
 * Drives the regular and sit-and-go setting editors in satellite mode; subclasses pick the tourney
 * type. Create, Edit and View record the pocket type and wallet, and Init writes them into the
 * bean. Saving raises OnSaveSetting with the setting opened for editing and the current one, then
 * saves with true. For Turkish and both seven-card stud game types, the chosen blind structure is
 * loaded first. The save is diverted when that structure is flagged ContainsNoPositiveAnte.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.BlindStructures;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries
{
    abstract class PokerSatelliteTournamentSettingActionLogic : BaseTournamentSettingActionLogic
    {
        private readonly PokerBlindStructureRepository pokerBlindStructureRepository;
        private PocketType? pocketType;
        private BLBaseGUID walletId;
        private BLBaseTournamentSetting initialTournamentSetting;

        public event Action<BLBaseTournamentSetting, BLBaseTournamentSetting> OnSaveSetting;

        protected PokerSatelliteTournamentSettingActionLogic(PokerPayoutTableNavigationService payoutTableNavigationService, IServer server)
            : base(payoutTableNavigationService, server)
        {
            // One blind structure repository per instance, used only by the ante check in
            // LoadBlindStructure.
            pokerBlindStructureRepository = new PokerBlindStructureRepository(server);
            bean.IsSatellite = true;
        }

        public void Create(PocketType? pocketType, BLBaseGUID walletId)
        {
            this.pocketType = pocketType;
            this.walletId = walletId;

            Create();
        }

        public override void Edit(BLBaseTournamentSetting tournamentSetting)
        {
            initialTournamentSetting = tournamentSetting;
            pocketType = tournamentSetting.PocketType;
            walletId = tournamentSetting.WalletId;

            bean.TournamentTypeChanged = TournamentTypeChanged;
            // Besides the tournament type handler, Edit also wires level structure loading into
            // the bean before the form is shown, which the live variant does not do.
            bean.LoadLevelStructures = LoadLevelsStructures;
            Show(tournamentSetting.TournamentType, OperationType.Edit);

            OnLoadEditTournamentSetting(tournamentSetting);
        }

        public override void View(BLBaseTournamentSetting tournamentSetting)
        {
            pocketType = tournamentSetting.PocketType;
            walletId = tournamentSetting.WalletId;

            base.View(tournamentSetting);
        }

        protected override void Init()
        {
            base.Init();

            bean.SelectedPocketType = pocketType;
            bean.SelectedWalletId = walletId;
        }

        private void OnSave()
        {
            // initialTournamentSetting is null unless Edit ran on this instance, so after Create
            // subscribers get null as the first argument.
            OnSaveSetting?.Invoke(initialTournamentSetting, TournamentSetting);
            OnSave(true);
        }

        protected override void Save()
        {
            // The game type is looked up from the setting's game name. Turkish, Stud7Card and
            // Stud7CardHighLow go through the blind structure check; every other game saves at
            // once. For example, a Stud7Card setting waits for the structure to load before
            // OnSaveSetting can be raised.
            BLBaseGUID gameType = gamesFinder.GetGame(TournamentSetting.GameName).GameType;
            var gameTypes = constants.ClubGameTypes;
            if (gameType.Equals(gameTypes.Turkish) || gameType.Equals(gameTypes.Stud7Card) || gameType.Equals(gameTypes.Stud7CardHighLow))
            {
                LoadBlindStructure();
                return;
            }

            OnSave();
        }

        /// <summary>
        /// Because the method is async void, Save returns before the structure arrives, and
        /// exceptions are caught here and passed to MessageHelper.ProcessError.
        /// </summary>
        private async void LoadBlindStructure()
        {
            try
            {
                var response = await pokerBlindStructureRepository.GetBlindStructureById(TournamentSetting.BlindStructureId);
                // The save is diverted only when the structure loaded and carries the
                // ContainsNoPositiveAnte flag. An unloaded response, or a structure without that
                // flag, falls through to the normal save.
                if (response.IsLoaded && response.Value.ContainsNoPositiveAnte)
                {
                    // OnSave(false) is called directly instead of the private OnSave, so
                    // OnSaveSetting is not raised. An ante error message for the setting's game is
                    // then shown as a level structure error.
                    OnSave(false);

                    var anteErrorHandler = new AnteMustBePositiveLogicErrorHandler(gamesFinder);
                    var message = anteErrorHandler.GetErrorMessage(TournamentSetting.GameName);
                    ShowLevelStructureError(message);

                    return;
                }

                OnSave();
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }
    }
}
