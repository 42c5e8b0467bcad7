/*
 * Opens the mission window in create, edit or view mode. Each call builds a fresh MissionViewModel
 * from a new instant prize view model and the shared factory, messenger, session data and server
 * dictionaries. The view model is set up for the chosen mode, and then the window is shown
 * modally. A call returns only after its window closes, and no view model is reused between calls.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.InstantPrizes.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.View;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions
{
    internal class MissionNavigationService
    {
        private readonly MissionDetailsViewModelsFactory missionDetailsViewModelsFactory;
        private readonly IMessenger messenger;
        private readonly BLSessionData sessionData;
        private readonly ServerDictionaries serverDictionaries;

        public MissionNavigationService(MissionDetailsViewModelsFactory missionDetailsViewModelsFactory,
            IMessenger messenger,
            BLSessionData sessionData,
            ServerDictionaries serverDictionaries)
        {
            this.missionDetailsViewModelsFactory = missionDetailsViewModelsFactory;
            this.messenger = messenger;
            this.sessionData = sessionData;
            this.serverDictionaries = serverDictionaries;
        }

        private MissionViewModel CreateMissionViewModel()
        {
            
            // A new InstantPrizeViewModel for each window keeps prize edits from one window out of
            // the next. It shares the messenger with the mission view model.
            return new MissionViewModel(new InstantPrizeViewModel(messenger), missionDetailsViewModelsFactory, 
                messenger, sessionData, serverDictionaries);
        }

        private static void Show(MissionViewModel missionViewModel)
        {
            var missionWindow = new MissionWindow(missionViewModel);
            // ShowDialog blocks until the window closes.
            missionWindow.ShowDialog();
        }

        public void Create(MissionBasedContestBean bean)
        {
            var missionViewModel = CreateMissionViewModel();
            missionViewModel.Create(bean);
            Show(missionViewModel);
        }

        public void Edit(Mission mission, bool editable, MissionBasedContestBean bean)
        {
            var missionViewModel = CreateMissionViewModel();
            // The view model is prepared before the window is built, so the window binds to state
            // that is already set.
            missionViewModel.Edit(mission, editable, bean);
            Show(missionViewModel);
        }

        public void View(Mission mission, MissionBasedContestBean bean)
        {
            var missionViewModel = CreateMissionViewModel();
            missionViewModel.View(mission, bean);
            Show(missionViewModel);
        }
    }
}
