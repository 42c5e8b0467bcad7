/*
 * Turns the logic errors returned by an enable request into message texts and shows them through
 * GUIUtils. An empty list shows nothing. Two schedule-invalid codes get their parameters rebuilt
 * so that tournament-setting name lists read well, and every other code goes straight to
 * LogicErrorUtils.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries;

internal class SatelliteSeriesHandler
{
    public void EnableCompleted(IReadOnlyList<BLLogicError> logicErrors)
    {
        // The early return means ShowLogicErrorMessages is never called with an empty list.
        if (!logicErrors.Any())
        {
            return;
        }

        List<string> errorsToShow = logicErrors
            .Select(FormatError)
            .ToList();

        GUIUtils.ShowLogicErrorMessages(errorsToShow);
    }

    private static string FormatError(BLLogicError logicError)
    {
        string code = logicError.Code;
        if (code is "SCHEDULE_IS_INVALID_WHILE_SAVING_THE_SERIES" or "SCHEDULE_IS_INVALID_WHILE_OPENING_THE_SERIES")
        {
            // ToDictionary throws if two parameters share a name.
            var parameterString = new Dictionary<string, object>(
                logicError.Parameters.ToDictionary(
                    static logicErrorParameter => logicErrorParameter.Name,
                    static logicErrorParameter => FormatParameter(logicErrorParameter.Name, logicErrorParameter.Value)));
            return LogicErrorUtils.GetError(code, parameterString);
        }

        return LogicErrorUtils.GetError(logicError);
    }

    private static object FormatParameter(string name, object parameter)
    {
        // Only a string-array value of tournament_settings_name is reshaped, and other parameters
        // pass through untouched.
        if (name != "tournament_settings_name" || parameter is not string[] tournamentNames)
        {
            return parameter;
        }

        // Example: ["A","B"] becomes a newline plus the joined list, while ["A"] becomes "A". An
        // empty array also takes the newline path.
        if (tournamentNames.Length != 1)
        {
            return '\n' + BLHelper.GetStringFromList(tournamentNames);
        }

        return tournamentNames.First();
    }
}
