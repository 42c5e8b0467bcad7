/*
 * Completion handler for the asynchronous call that opens or closes a tournament setting. It first
 * reports whether the call loaded to an optional callback, then shows any logic errors. The
 * state-change error gets extra context about the tournament type and the direction of the change.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using System;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    internal class EnableTournamentHandler
    {
        private readonly string tournamentType;
        private readonly HandlerOperationType operationType;
        private readonly Action<bool> enableCompleted;

        public EnableTournamentHandler(string tournamentType, HandlerOperationType operationType,
            Action<bool> enableCompleted = null)
        {
            this.tournamentType = tournamentType;
            this.operationType = operationType;
            this.enableCompleted = enableCompleted;
        }

        public void OnComplete(object sender, AsyncCallEventArgs eventArgs)
        {
            // The callback runs before errors are shown and also runs on failure, receiving
            // IsLoaded as false.
            enableCompleted?.Invoke(eventArgs.IsLoaded);

            if (eventArgs.LogicErrors.Any()) 
                GUIUtils.ShowLogicErrorMessages(
                eventArgs.LogicErrors.Select(
                    FormatError
                ).ToList());
        }

        /// <summary>
        /// For TOURNAMENT_SETTING_STATE_CANT_BE_CHANGED the server's parameters are copied into a
        /// dictionary and the two context values are added. ToDictionary throws on duplicate
        /// parameter names, and Add throws if the server already sent a parameter named
        /// tournamentType or operationType. Every other code is formatted from the error as it is.
        /// </summary>
        private string FormatError(BLLogicError logicError)
        {
            if (logicError.Code == "TOURNAMENT_SETTING_STATE_CANT_BE_CHANGED")
            {
                var errorParameters = logicError.Parameters.ToDictionary(logicErrorParameter => logicErrorParameter.Name, logicErrorParameter => (object) logicErrorParameter.Value);
                errorParameters.Add("tournamentType", tournamentType);
                // Opened maps to "opened" and any other value, which here means Close, maps to
                // "closed".
                errorParameters.Add("operationType", operationType == HandlerOperationType.Opened ? "opened" : "closed");

                return LogicErrorUtils.GetError(logicError.Code, errorParameters);
            }

            return LogicErrorUtils.GetError(logicError);
        }


        public enum HandlerOperationType
        {
            Opened,
            Close
        }
    }
}
