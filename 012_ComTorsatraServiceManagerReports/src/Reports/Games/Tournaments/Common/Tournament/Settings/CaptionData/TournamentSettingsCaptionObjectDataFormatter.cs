/*
 * Produces a two-line plain-text caption for a tournament setting. The first line is a header with
 * the type and the short id; the second is the cost or freeroll label, a dash and the name. The
 * report-context overload takes the server from the context, and that server's cached session
 * supplies the format provider for the cost.
 */
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData
{
	internal class TournamentSettingsCaptionObjectDataFormatter :
		StringValuePropertyFormatter<TournamentSettingsCaptionData>
	{
		public override string Format(TournamentSettingsCaptionData tournamentCaptionData, BLReportBase context)
		{
			return Format(tournamentCaptionData, context.Server);
		}

		public static string Format(TournamentSettingsCaptionData tournamentSettingsCaptionData,
			IServer server)
		{
			var session = SessionDataCache.Instance[server];
			var serverFormatProvider = session.ServerFormatProvider;

			var sb = new StringBuilder();
			// Live tournaments get just "Live" as the header. Any other type, including an unset
			// one, shows its type name followed by the word "setting".
			if (tournamentSettingsCaptionData.TourneyType != TourneyTypes.Live)
			{
				sb.Append(tournamentSettingsCaptionData.TourneyTypeName);
				sb.Append(" setting");
			}
			else
				sb.Append("Live");

			sb.Append(" #");
			sb.Append(tournamentSettingsCaptionData.Id.ToShortString());
			// This line break separates the header from the cost line.
			sb.AppendLine();

			var cost = tournamentSettingsCaptionData.Cost != Money.ZERO
				? tournamentSettingsCaptionData.Cost.ToString(serverFormatProvider)
				: Resources.FREEROLL;

			sb.Append(cost);
			sb.Append(" — ");
			sb.Append(tournamentSettingsCaptionData.Name);

			return sb.ToString();
		}
	}
}
