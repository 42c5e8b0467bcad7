/*
 * Backs the disable dialog: it asks what to do with the setting's currently active contest and
 * sends the disable request. The constructor decides whether that question applies and preselects
 * an answer. Save turns the chosen options into two flags for
 * ContestSettingRepository.DisableContestSetting and reports the outcome through OnSave.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards;
using LeaderboardsList = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.DisableContestSetting.View
{
    internal class DisableContestSettingViewModel : AsyncSaveViewModel
    {
        private readonly ContestSettingsReport settings;
        private readonly ContestSettingRepository repository;

        private bool leaveContestActive;
        private bool closeContest;
        private bool closeAndHideContest;

        public DisableContestSettingViewModel(ContestSettingsReport settings,
            ContestSettingRepository repository)
        {
            this.settings = settings;
            this.repository = repository;

            // Without an active current contest, including when there is no current contest at
            // all, the three options stay false and Save sends false for both flags.
            HasActiveContest = settings.CurrentContest?.Status == LeaderboardsList.ContestStatus.Active;
            if (!HasActiveContest)
                return;

            // A one-time contest defaults to closing it, a recurring one to leaving it running.
            IsOnceContest = settings.Schedule.Type == ContestSchedulePeriod.OnlyOnce;
            if (IsOnceContest)
            {
                CloseContest = true;
            }
            else
            {
                LeaveContestActive = true;
            }
        }

        public bool HasActiveContest { get; }

        public bool IsOnceContest { get; }

        public bool LeaveContestActive
        {
            get => leaveContestActive;
            set => SetPropertyValue(ref leaveContestActive, value);
        }

        public bool CloseContest
        {
            get => closeContest;
            set => SetPropertyValue(ref closeContest, value);
        }

        public bool CloseAndHideContest
        {
            get => closeAndHideContest;
            set => SetPropertyValue(ref closeAndHideContest, value);
        }

        /// <summary>
        /// LeaveContestActive is not read here; the flags are close = CloseContest or
        /// CloseAndHideContest and hide = CloseAndHideContest, e.g. CloseAndHideContest gives
        /// (true, true), CloseContest alone (true, false), leaving it active (false, false). OnSave
        /// gets the load result before any logic errors are shown.
        /// </summary>
        protected override async Task Save()
        {
            AsyncCallEventArgs args =
                await repository.DisableContestSetting(settings.Guid, closeContest || closeAndHideContest,
                    closeAndHideContest);
            OnSave(args.IsLoaded);
            if (args.LogicErrors.Any())
                args.LogicErrors.ShowLogicErrorMessages();
        }
    }
}
