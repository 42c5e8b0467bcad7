/*
 * Opens the detailed hand history window. Each static entry point picks a loader for its source:
 * table, tournament, tournament player, opponent pair or player session. It may also set extra
 * display options on the bean created by the constructor, and then calls View. View builds a fresh
 * session context and helper services, shows the window and returns its view model. The
 * report-driven paths push an existing list of hands into that view model after the window is
 * shown.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Loader;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    internal class DetailedHandHistoryService
    {
        /// <summary>
        /// Created once in the constructor and passed to the view model. Callers change its
        /// properties through object initializers and never replace it.
        /// </summary>
        private readonly BaseDetailedHandsHistoryBean bean;
        private readonly IServer server;
        /// <summary>
        /// Fixed at construction. The view model receives it and uses it to fetch hands for the
        /// chosen source.
        /// </summary>
        private readonly HandHistoryLoader loader;

        /// <summary>
        ///     Load table hand history using data from the player hand history report
        /// </summary>
        /// <param name="tableId">table identifier</param>
        /// <param name="dateRangePeriod">date period</param>
        /// <param name="server">server</param>
        public static void ViewTableHandHistory(BLBaseGUID tableId, BLDateTimeRange dateRangePeriod, IServer server)
        {
            var servise = new DetailedHandHistoryService(new TableHandHistoryLoader(tableId, dateRangePeriod, server), server);

            servise.View();
        }

        /// <summary>
        ///     Load tournament hand history using data from the player hand history report
        /// </summary>
        /// <param name="tableId">table identifier</param>
        /// <param name="tournamentId">tournament identifier</param>
        /// <param name="datePeriod">date period</param>
        /// <param name="server">server</param>
        public static void ViewTournamentHandHistory(BLBaseGUID tableId, BLBaseGUID tournamentId,
            BLDateTimeRange datePeriod, IServer server)
        {
            var servise = new DetailedHandHistoryService(new TournamentHandHistoryLoader(tableId, tournamentId, datePeriod, server), server);

            servise.View();
        }

        /// <summary>
        ///     Load tournament player hand history using tournamentId and playerId
        /// </summary>
        /// <param name="tournamentId">tournament identifier</param>
        /// <param name="playerId">player identifier</param>
        /// <param name="server">server</param>
        public static void ViewTournamentPlayerHandHistory(BLBaseGUID tournamentId, BLBaseGUID playerId, int entryId, IServer server)
        {
            // The nested initializer sets Entry on the bean the constructor already created; it
            // does not assign a new object to the readonly field.
            var service =
                new DetailedHandHistoryService(new TournamentPlayerHandHistoryLoader(tournamentId, playerId, server), server)
                {
                    bean = { Entry = entryId }
                };

            service.View();
        }
        
        public static void ViewOpponentHandHistory(OpponentTournamentReport report)
        {
            var service = new DetailedHandHistoryService(
                new OpponentHandHistoryLoader(report.TournamentId, new[] { report.HeroId, report.OpponentId }, report.Server),
                report.Server)
            {
                // The opponent mode flag and both nicknames go onto the same bean, and the loader
                // gets the hero and the opponent as a two-id array.
                bean =
                {
                    IsOpponentsHistory = true,
                    HeroNickname = report.HeroNickname,
                    OpponentNickname = report.OpponentNickname
                }
            };

            service.View();
        }

        public static void ViewPlayerHandHistory(BLBaseGUID sessionId, IServer server)
        {
            // Uses the default bean, so no entry or opponent options are set.
            new DetailedHandHistoryService(new PlayerHandHistoryLoader(sessionId, server), server)
                .View();
        }
        public static void ViewHandsFromReport(IEnumerable<HistoryHand> hands, long handNumber, IServer server)
        {
            // Uses the plain HandHistoryLoader, because the hands come from the report rather than
            // from a query for a single source.
            var service = new DetailedHandHistoryService(server);

            // The hands are turned into a list before they are passed in, so the view model does
            // not enumerate the caller's sequence again. SetHands runs after the window is already
            // shown.
            service.View(ViewMode.HandsFromReport)
                .SetHands(hands.ToList(), handNumber);
        }

        private DetailedHandHistoryService(HandHistoryLoader loader, IServer server)
        {
            this.loader = loader;
            this.server = server;
            bean = new BaseDetailedHandsHistoryBean();
        }

        /// <summary>
        /// The public entry used by callers that already have a set of hands and call
        /// ViewFoundHands on the instance.
        /// </summary>
        public DetailedHandHistoryService(IServer server)
            : this(new HandHistoryLoader(server), server)
        {
        }

        public void ViewFoundHands(IEnumerable<HistoryHand> hands, long handNumber)
        {
            // Same flow as ViewHandsFromReport, but in FoundHands mode.
            View(ViewMode.FoundHands)
                .SetHands(hands.ToList(), handNumber);
        }

        /// <summary>
        /// Every call builds a new context, new services, a new view model and a new window. The
        /// view model is returned so the caller can load hands into it.
        /// </summary>
        private DetailedHandHistoryViewModel View(ViewMode mode = ViewMode.Regular)
        {
            var context = new SessionContext(server);
            var openSettingService = new OpenSettingService(server);
            var openExplorerService = new OpenExplorerService(server);
            var viewModel = new DetailedHandHistoryViewModel(mode, loader, context, openSettingService, bean, openExplorerService);
            var window = new PokerDetailedHandHistoryWindow(viewModel);
            window.Show();
            return viewModel;
        }
    }
}
