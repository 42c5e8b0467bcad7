/*
 * Backs the hand search window. A factory fixes the scope, which is anywhere, one player or one
 * tournament, according to which id it passes, and SearchNote follows the same choice. The user
 * enters a hand number, and Save runs the matching repository search. Save then either opens the
 * found hands in the rummy or poker viewer or marks the number as not found. The not-found flag is
 * shared by Save, the HandNumber setter and validation, so the error stays shown until the number
 * is changed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.FindHand
{
    class FindHandViewModel : AsyncSaveViewModel
    {
        readonly FindHandRepository repository;
        readonly DetailedHandHistoryService handHistoryService;
        readonly DetailedHandHistoryForRummyActionLogic rummyActionLogic;
        readonly BLBaseGUID playerId;
        readonly BLBaseGUID tournamentId;

        public static FindHandViewModel FindAnywere(FindHandRepository repository, DetailedHandHistoryService handHistoryService, DetailedHandHistoryForRummyActionLogic rummyActionLogic)
        {
            return new FindHandViewModel(repository, handHistoryService, rummyActionLogic, null, null, null, null);
        }

        public static FindHandViewModel FindForPlayer(BLBaseGUID playerId, string playerLogin, FindHandRepository repository, DetailedHandHistoryService handHistoryService, DetailedHandHistoryForRummyActionLogic rummyActionLogic)
        {
            return new FindHandViewModel(repository, handHistoryService, rummyActionLogic, playerId, playerLogin, null, null);
        }

        public static FindHandViewModel FindInTournament(BLBaseGUID tournamentId, string tournamentName, FindHandRepository repository, DetailedHandHistoryService handHistoryService, DetailedHandHistoryForRummyActionLogic rummyActionLogic)
        {
            return new FindHandViewModel(repository, handHistoryService, rummyActionLogic,null, null, tournamentId, tournamentName);
        }

        /// <summary>
        /// When both a login and a tournament name are given, the player note wins, which matches
        /// Search checking playerId first. None of the factories passes both.
        /// </summary>
        FindHandViewModel(FindHandRepository repository, DetailedHandHistoryService handHistoryService, DetailedHandHistoryForRummyActionLogic rummyActionLogic, BLBaseGUID playerId, string playerLogin, BLBaseGUID tournamentId, string tournamentName)
        {
            this.repository = repository;
            this.handHistoryService = handHistoryService;
            this.playerId = playerId;
            this.tournamentId = tournamentId;
            this.rummyActionLogic = rummyActionLogic;

            if (!string.IsNullOrEmpty(playerLogin))
            {
                SearchNote = "Search hands for " + playerLogin;
            }
            else if (!string.IsNullOrEmpty(tournamentName))
            {
                SearchNote = "Search hands in " + tournamentName;
            }
            else
            {
                SearchNote = "Search hands anywere";
            }
        }

        public string SearchNote { get; }

        long handNumber;
        public long HandNumber
        {
            get { return handNumber; }
            set
            {
                // The flag is cleared only when SetPropertyValue reports a change, so entering the
                // same number again keeps the not-found error.
                if (SetPropertyValue(ref handNumber, value))
                {
                    handNotFound = false;
                }
            }
        }

        /// <summary>
        /// Other properties yield no errors. A zero number gives the prompt error, and after a
        /// failed search the not-found error is added, so both appear if the failed search was for
        /// zero.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(HandNumber))
            {
                if (handNotFound)
                {
                    yield return new ValidationError("Hand not found");
                }
                if (HandNumber == 0 )
                {
                    yield return new ValidationError("Enter hand number");
                }
            }
        }

        /// <summary>
        /// The player scope is checked first, so if both ids were set only the player search would
        /// run. With neither id set, the server-wide search runs.
        /// </summary>
        Task<ListCallResult<HistoryHand>> Search()
        {
            if (playerId != null)
            {
                return repository.SearchForPlayer(playerId, HandNumber);
            }

            if (tournamentId != null)
            {
                return repository.SearchInTournament(tournamentId, HandNumber);
            }

            return repository.SearchAnywere(HandNumber);
        }

        bool handNotFound;

        protected override async Task Save()
        {
            var result = await Search();
            // A call that did not load and a loaded but empty list both count as not found.
            if (result.IsLoaded && result.Value.Count > 0)
            {
                OnSave(true);

                // If any result is a rummy BLHandName, only those hands go to the rummy viewer and
                // the others are dropped. Otherwise the whole list goes to the poker service. For
                // example, results of one poker and one rummy hand open only the rummy hand.
                var rummyHands = result.Value.Where(hand => hand is BLHandName).Cast<BLHandName>().ToList();
                if (rummyHands.Any())
                {
                    rummyActionLogic.ViewFoundHands(rummyHands, handNumber);
                }
                else
                {
                    handHistoryService.ViewFoundHands(result.Value, HandNumber);
                }
            }
            else
            {
                // Setting the flag and then revalidating HandNumber makes the not-found error
                // appear even though the value did not change.
                handNotFound = true;
                Validate(nameof(HandNumber));
            }
        }
    }
}
