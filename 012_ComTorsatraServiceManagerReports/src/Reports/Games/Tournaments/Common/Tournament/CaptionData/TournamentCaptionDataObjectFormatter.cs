/*
 * Builds a plain-text tournament caption of two lines: the type label and short id, then the cost,
 * the name and the local start time, separated by dashes. The overloads chain downward. The report
 * overload takes the server from the report context. The server overload fetches that server's
 * format provider from the session cache. The provider overload does all of the text building.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search;
using System;
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;

internal class TournamentCaptionDataObjectFormatter : StringValuePropertyFormatter<TournamentCaptionData>
{
    public override string Format(TournamentCaptionData? value, BLReportBase context)
    {
        return Format(value, context.Server);
    }

    public static string Format(TournamentCaptionData tournamentCaptionData, IServer? server)
    {
        var serverFormatProvider = SessionDataCache.Instance[server].ServerFormatProvider;
        return Format(tournamentCaptionData, serverFormatProvider);
    }

    public static string Format(TournamentCaptionData tournamentCaptionData, IFormatProvider formatProvider)
    {
        var text = new StringBuilder();
        // Live tournaments print the literal word Live, and every other type prints its type name.
        text.Append(tournamentCaptionData.TourneyType == TourneyTypes.Live ? "Live" : tournamentCaptionData.TourneyTypeName);
        text.Append(" #");
        text.Append(tournamentCaptionData.Id.ToShortString());
        text.AppendLine();

        // An exactly zero cost shows the freeroll resource text instead of an amount.
        string cost = tournamentCaptionData.Cost != Money.ZERO? tournamentCaptionData.Cost.ToString(formatProvider) : Resources.FREEROLL;
        text.Append(cost);
        text.Append(" — ");

        text.Append(tournamentCaptionData.Name);
        text.Append(" — ");

        // Without a start date, the caption ends with the dash separator after the name.
        if (tournamentCaptionData.StartDate != null)
        {
            var format = new FoundTournamentDateFormatProvider();
            var localStartTime = GetLocalDateTime(tournamentCaptionData.StartDate.Value);
            text.AppendFormat(format, "{0}   ", localStartTime);
        }

        return text.ToString();
    }
}
