/*
 * Builds a one-line tournament caption for report properties. The instance Format takes the server
 * from the report context. The server overload looks up that server's format provider in the
 * session cache, and the provider overload puts the text together: optional type, then cost or
 * freeroll label, name, optional local start date and a short id. Each overload hands off to the
 * next, so a caller that already has a format provider skips the cache lookup.
 */
using System.Text;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search;

using TournamentTypeDescription = Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournament.TournamentTypeDescription;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData
{
    using System;

    internal class TournamentCaptionDataFormatter : StringValuePropertyFormatter<TournamentCaptionData>
    {
        public override string Format(TournamentCaptionData tournamentCaptionData, BLReportBase context)
        {
            return Format(tournamentCaptionData, context.Server);
        }

        public static string Format(TournamentCaptionData tournamentCaptionData, IServer server)
        {
            var formatProvider = SessionDataCache.Instance[server].ServerFormatProvider;

            return Format(tournamentCaptionData, formatProvider);
        }

        public static string Format(TournamentCaptionData tournamentCaptionData, IFormatProvider formatProvider)
        {
            StringBuilder format = new StringBuilder();

            // The type and its trailing space are written only when a type is set, so untyped
            // tournaments start directly with the cost.
            if (tournamentCaptionData.TourneyType.HasValue)
            {
                string tourneyType = TournamentTypeDescription.Convert(tournamentCaptionData.TourneyType.Value);
                format.Append(tourneyType);
                format.Append(" ");
            }

            // A cost equal to Money.ZERO shows the freeroll resource text. Any other cost is
            // rendered through the server's format provider.
            var costcostText = tournamentCaptionData.Cost != Money.ZERO
                ? tournamentCaptionData.Cost.ToString(formatProvider)
                : Resources.FREEROLL;
           
            format.Append(costcostText);
            format.Append(" — ");
            format.Append(tournamentCaptionData.Name);

            format.Append(" — ");

            // Without a start date the second separator is followed directly by the id, giving
            // "Name — #id". With a date it gives "Name — date   #id", with three spaces before
            // '#'.
            if (tournamentCaptionData.StartDate.HasValue)
            {
                DateTime startDate = GetLocalDateTime(tournamentCaptionData.StartDate.Value);
                format.AppendFormat(new FoundTournamentDateFormatProvider(), "{0}   ", startDate);
            }

            format.Append("#");
            format.Append(tournamentCaptionData.Id.ToShortString());

            return format.ToString();
        }
    }
}
