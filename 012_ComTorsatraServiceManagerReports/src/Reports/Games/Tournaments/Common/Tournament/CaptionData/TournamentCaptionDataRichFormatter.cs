/*
 * Builds a one-line tournament caption with inline color and bold tags: a gray type description,
 * the bold cost, the name, a dash, the local start time and a gray short id at the end. The start
 * time is converted through the time zone manager, and the server format provider is used only for
 * the cost.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search;
using System;
using System.Linq;
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;

internal static class TournamentCaptionDataRichFormatter
{
    public static string Format(TournamentCaptionData tournamentCaptionData, IFormatProvider? serverFormatProvider)
    {
        var result = new StringBuilder();

        // A missing type leaves out the gray prefix and its trailing space.
        if (tournamentCaptionData.TourneyType != null)
        {
            var tournamentTypeDescription = Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournament.TournamentTypeDescription.Convert(tournamentCaptionData.TourneyType.Value);
            result.AppendFormat("<color=gray>{0}</color>", tournamentTypeDescription);
            result.Append(" ");
        }

        // Any cost that is not above zero, including a negative one, shows as freeroll.
        string tournamentCostDescription = tournamentCaptionData.Cost.Value > 0 ? tournamentCaptionData.Cost.ToString(serverFormatProvider) : Resources.FREEROLL;

        result.AppendFormat("<b>{0}</b>", tournamentCostDescription);
        result.Append(" ");

        result.Append(tournamentCaptionData.Name);
        result.Append(" — ");

        if (tournamentCaptionData.StartDate != null)
        {
            result.Append(" ");
            DateTime localStartTime = TimeZoneManager.Instance.GetLocal(tournamentCaptionData.StartDate.Value);
            result.AppendFormat(new TournamentDateFormatProvider(), "{0}", localStartTime);
            result.Append(" ");
        }

        // The id goes last, prefixed with a hash sign and wrapped in the gray color tag.
        string tournumber = $"<color=gray>{"#" + tournamentCaptionData.Id.ToShortString()}</color>";
        result.AppendFormat(tournumber);

        return result.ToString();
    }
}
