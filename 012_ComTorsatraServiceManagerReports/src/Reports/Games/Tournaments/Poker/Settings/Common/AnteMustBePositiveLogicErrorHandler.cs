/*
 * Turns a server logic error with one fixed code into a message that names the affected game, and
 * can show it to the user. The game name is read from the error's parameters, resolved through
 * PokerGamesFinder, and the game's caption is formatted into the server message text for that
 * code. HandleError shows nothing when the error is absent.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Helpers;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    class AnteMustBePositiveLogicErrorHandler
    {
        private readonly PokerGamesFinder gamesFinder;
        private const string ERROR = "ANTE_MUST_BE_POSITIVE_FOR_ALL_LEVELS";

        public AnteMustBePositiveLogicErrorHandler(PokerGamesFinder gamesFinder)
        {
            this.gamesFinder = gamesFinder;
        }

        public string GetErrorMessage(IReadOnlyList<BLLogicError> logicErrors)
        {
            // SingleOrDefault throws InvalidOperationException if more than one error carries this
            // code; none gives null.
            var logicError = logicErrors.SingleOrDefault(error => error.Code == ERROR);
            if (logicError == null)
            {
                // Null means the list holds no error with this code, and HandleError relies on it
                // to show nothing.
                return null;
            }

            string gameName = logicError.GetParameter<string>("gameName");
            return GetErrorMessage(gameName);
        }

        public string GetErrorMessage(string gameName)
        {
            var game = gamesFinder.GetGame(gameName);
            // The server message text for the code is used as the format string, with the game
            // caption as its first argument.
            return string.Format(ServerLogicErrors.GetMessage(ERROR), game.Caption);
        }

        public void HandleError(IReadOnlyList<BLLogicError> logicErrors)
        {
            string errorMessage = GetErrorMessage(logicErrors);
            if (errorMessage != null)
            {
                ShowError(errorMessage);
            }
        }

        private static void ShowError(string message)
        {
            MessageHelper.ShowErrorMessage(message);
        }
    }
}
