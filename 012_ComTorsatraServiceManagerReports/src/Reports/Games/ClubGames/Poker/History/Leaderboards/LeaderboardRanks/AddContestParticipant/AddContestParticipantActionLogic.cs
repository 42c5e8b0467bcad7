/*
 * Opens the add-participant window and sets it up for a contest, either to add a new participant
 * or to edit an existing participant's points. The constructor builds one repository per server
 * and shares it between the find service and the window's view model. Show prepares the shared
 * find service, builds the view model tree around a single messenger, and shows the window. The
 * public methods then call into the returned view model.
 */
using DevExpress.Mvvm;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant
{
    internal class AddContestParticipantActionLogic
    {
        private readonly SessionContext sessionContext;
        private readonly ContestParticipantRepository contestParticipantRepository;
        private readonly FindContestParticipantService findContestParticipantService;
        private readonly ImportOperationsNavigationService importOperationsNavigationService;

        /// <summary>
        /// Each instance is tied to one server. All collaborators are created here and reused by
        /// every Show call on this instance.
        /// </summary>
        public AddContestParticipantActionLogic(IServer server)
        {
            contestParticipantRepository = new ContestParticipantRepository(server);
            findContestParticipantService = new FindContestParticipantService(contestParticipantRepository);
            importOperationsNavigationService = new ImportOperationsNavigationService(server);
            sessionContext = new SessionContext(server);
        }

        /// <summary>
        /// The window is shown first, and AddParticipant is then called on its view model with the
        /// contest id and name.
        /// </summary>
        public void AddParticipant(BLBaseGUID contestId, string contestName)
        {
            Show(contestId)
                .AddParticipant(contestId, contestName);
        }

        /// <summary>
        /// Wraps the existing row's Guid, Points and User as a candidate. This lets the edit flow
        /// reuse the add window, already filled with the participant.
        /// </summary>
        public void EditLbp(ContestParticipantReportBase contestParticipantReport)
        {
            var candidate = new ContestParticipantCandidate(contestParticipantReport.Guid, contestParticipantReport.Points, contestParticipantReport.User);
            var contestId = contestParticipantReport.ContestId;
            Show(contestId)
                .EditLbp(contestId, contestParticipantReport.ContestName, candidate);
        }

        /// <summary>
        /// The ContestId must be set on the shared find service before the view model is built.
        /// Otherwise candidate searches would target the contest from a previous call. The same
        /// messenger instance goes to both view models so they can exchange messages. The window is
        /// shown without blocking, and the view model is returned for the caller to finish setup.
        /// </summary>
        private AddContestParticipantViewModel Show(BLBaseGUID contestId)
        {
            findContestParticipantService.ContestId = contestId;
            var messenger = new Messenger();
            var vm = new AddContestParticipantViewModel(
                new FindContestParticipantViewModel(
                    findContestParticipantService,
                    sessionContext,
                    messenger),
                contestParticipantRepository,
                importOperationsNavigationService,
                messenger);
            var window = new AddContestParticipantWindow(vm);
            window.Show();
            return vm;
        }
    }
}
