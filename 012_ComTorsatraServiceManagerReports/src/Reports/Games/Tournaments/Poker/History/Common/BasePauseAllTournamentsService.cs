/*
 * Loads tournament counts for a fixed set of statuses and hands them to the OnLoad callback. Load
 * builds the repository call, attaches OnLoadCompleted and runs it through MethodsSerialCall. On
 * completion, the first BLTourneyCounts is passed only when the call loaded; otherwise null is
 * passed with false. With no callback assigned, the result is dropped. WindFallEnabled queries
 * FeatureManager again on each read.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;
using Features = Com.Torsatra.ServiceManager.Reports.Registrators.FeatureKeys;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    abstract class BasePauseAllTournamentsService
    {
        public Action<bool, BLTourneyCounts> OnLoad;

        private readonly TournamentStatus[] statuses;
        protected readonly IServer server;
        protected readonly PokerTournamentRepository pokerTournamentRepository;

        protected BasePauseAllTournamentsService(TournamentStatus[] statuses, IServer server)
        {
            this.statuses = statuses;
            this.server = server;
            pokerTournamentRepository = new PokerTournamentRepository(server);
        }

        public bool WindFallEnabled => FeatureManager.Instance.HasFeature(new Feature(Features.WINDFALL), server);

        public void Load()
        {
            MethodCallInfo callInfo = pokerTournamentRepository.CountTournaments(statuses);
            callInfo.OnComplete = OnLoadCompleted;
            new MethodsSerialCall(server, null, callInfo).Call();
        }

        private void OnLoadCompleted(AsyncCallEventArgs eventArgs)
        {
            BLTourneyCounts tourneyCounts = null;
            if (eventArgs.IsLoaded)
                tourneyCounts = CollectionUtils.GetFirstElement<BLTourneyCounts>(eventArgs.Objects);

            OnLoad?.Invoke(eventArgs.IsLoaded, tourneyCounts);
        }
    }
}
