/*
 * Shared dialog logic for poker tournament and sit'n'go settings. Edit, Clone and View set up the
 * form state, show the form, and then load the setting through the repository in the background.
 * Open loads the setting first and then chooses between editing and viewing it. Save picks a full
 * save or a schedule-only save based on the operation and the setting's editability. Server
 * replies go through OnSave, which reports success to the base class and turns logic errors into a
 * level-structure message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    internal abstract class PokerTournamentSettingActionLogic : BaseTournamentSettingActionLogic, ITournamentSettingActionLogic
    {
        private readonly PokerTournamentSettingRepository pokerTournamentSettingRepository;

        protected PokerTournamentSettingActionLogic(IServer server)
            : base(new PokerPayoutTableNavigationService(server), server)
        {
            pokerTournamentSettingRepository = new PokerTournamentSettingRepository(server);
        }

        public void Edit(TournamentType tournamentType, string tournamentSettingStatus, BLBaseGUID tournamentSettingId)
        {
            // The status is set before Show so the form sees it when it is built. The data then
            // arrives after the form is already on screen.
            bean.TournamentSettingStatus = tournamentSettingStatus;
            Show(tournamentType, OperationType.Edit);

            LoadEditTournamentSettingData(tournamentSettingId);
        }

        public void Clone(TournamentType tournamentType, BLBaseGUID tournamentSettingId)
        {    
            // The type-change and level-loading callbacks are wired before Show, and only for
            // cloning.
            bean.TournamentTypeChanged = TournamentTypeChanged;
            bean.LoadLevelStructures = LoadLevelsStructures;

            Show(tournamentType, OperationType.Clone);
            LoadCloneTournamentSettingData(tournamentSettingId);
        }

        public void View(TournamentType tournamentType, string tournamentSettingStatus, BLBaseGUID tournamentSettingId)
        {
            bean.TournamentSettingStatus = tournamentSettingStatus;
            Show(tournamentType, OperationType.View);

            LoadViewTournamentSettingData(tournamentSettingId);
        }

        /// <summary>
        /// Nothing awaits this async void method, so its try/catch is the only place a load failure
        /// is reported.
        /// </summary>
        private async void LoadEditTournamentSettingData(BLBaseGUID tournamentSettingId)
        {
            try
            {
                BLBaseTournamentSetting tournamentSetting = await this.LoadTournamentSetting(tournamentSettingId);
                this.OnLoadEditTournamentSetting(tournamentSetting);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        private async void LoadCloneTournamentSettingData(BLBaseGUID tournamentSettingId)
        {
            try
            {
                BLBaseTournamentSetting tournamentSetting = await this.LoadTournamentSetting(tournamentSettingId);
                // Clearing the Guid keeps the copy from carrying the source setting's identity.
                // Save then handles it through the Clone branch.
                tournamentSetting.Guid = null;
                OnLoadEditTournamentSetting(tournamentSetting);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        private async void LoadViewTournamentSettingData(BLBaseGUID tournamentSettingId)
        {
            try
            {
                BLBaseTournamentSetting tournamentSetting = await this.LoadTournamentSetting(tournamentSettingId);
                this.LoadViewData(tournamentSetting);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        public async void Open(BLBaseGUID tournamentSettingId, bool editable)
        {
            try
            {
                BLBaseTournamentSetting tournamentSetting = await LoadTournamentSetting(tournamentSettingId);

                // Asking to edit is not enough: the setting must also report IsEditable, otherwise
                // it opens read-only through the single-argument View.
                if (editable && tournamentSetting.IsEditable())
                {
                    Edit(tournamentSetting);
                }
                else
                {
                    View(tournamentSetting);
                }
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        private async System.Threading.Tasks.Task<BLBaseTournamentSetting> LoadTournamentSetting(BLBaseGUID tournamentSettingId)
        {
            var response = await pokerTournamentSettingRepository.GetTournamentSettings(new[] {tournamentSettingId}, typeof(BLPokerTournamentSettings));
            // This returns null when the reply did not load. Callers then hit a
            // NullReferenceException, for example on IsEditable in Open, which their catch blocks
            // pass to ProcessError. A loaded but empty result makes First throw.
            return response.IsLoaded ? response.Objects.Cast<BLBaseTournamentSetting>().First() : null;
        }

        protected override async void Save()
        {
            try
            {
                // Create, Clone and edits of an editable setting send the whole setting. Any other
                // Regular case, such as editing a running Regular tournament that is no longer
                // editable, saves only its schedule.
                if (bean.OperationType == OperationType.Create 
                    || bean.OperationType == OperationType.Clone
                    || (bean.OperationType == OperationType.Edit && TournamentSetting.IsEditable()))
                {
                    // Only SitAndGo and Regular are mapped. Any other TourneyType makes the
                    // indexer throw KeyNotFoundException, which the catch below reports.
                    var tournamentType = new Dictionary<TourneyTypes, Type>
                    {
                        [TourneyTypes.SitAndGo] = typeof(BLSitNGo),
                        [TourneyTypes.Regular] = typeof(Tournaments.BLTournament),
                    };

                    OnSave(await pokerTournamentSettingRepository.SetTournamentSetting(TournamentSetting, 
                        tournamentType[this.TourneyType]));
                }
                else if (TourneyType == TourneyTypes.Regular)
                {
                    var response = await this.pokerTournamentSettingRepository.SetTournamentSchedule(this.TournamentSetting);
                    OnSave(response);
                }
                else
                {
                    throw new TorsatraException($"Can't save {TourneyType} setting: indeterminate state");
                }
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        private void OnSave(AsyncCallEventArgs args)
        {
            // Success or failure goes to the base class before errors are handled.
            base.OnSave(args.IsLoaded);

            HandleLogicErrors(args.LogicErrors);
        }

        private void HandleLogicErrors(IReadOnlyList<BLLogicError> errors)
        {
            string tournamentTypeLevelError = null;

            if (errors.Any())
            {
                tournamentTypeLevelError = new AnteMustBePositiveLogicErrorHandler(this.gamesFinder).GetErrorMessage(errors);
            }

            // This is called even when there are no errors, passing null, which lets a previous
            // level-structure message be replaced.
            this.ShowLevelStructureError(tournamentTypeLevelError);
        }
    }
}
