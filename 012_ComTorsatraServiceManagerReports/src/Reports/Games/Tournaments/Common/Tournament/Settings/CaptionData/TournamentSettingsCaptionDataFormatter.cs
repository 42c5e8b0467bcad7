/*
 * Produces a one-line plain-text caption for a tournament setting: an optional type, then the cost
 * or a freeroll label, the name and the short id, with the last three separated by dashes. The
 * report-context overload takes the server from the context. The server overload looks up that
 * server's cached session to get its format provider. The provider overload builds the text.
 */
using System;
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournamentSetting;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData
{
	internal class TournamentSettingsCaptionDataFormatter : StringValuePropertyFormatter<TournamentSettingsCaptionData>
	{
		public override string Format(TournamentSettingsCaptionData tournamentCaptionData, BLReportBase context)
		{
			return Format(tournamentCaptionData, context.Server);
		}

		public static string Format(TournamentSettingsCaptionData tournamentSettingsCaptionData,
			IServer server)
		{
			var session = SessionDataCache.Instance[server];
			return Format(tournamentSettingsCaptionData, session.ServerFormatProvider);
		}

		public static string Format(TournamentSettingsCaptionData tournamentSettingsCaptionData, IFormatProvider formatProvider)
		{
			var sb = new StringBuilder();
			// When the tourney type is unset, the type prefix and its trailing space are both left
			// out.
			if (tournamentSettingsCaptionData.TourneyType.HasValue)
			{
				var type = TourneyTypeDescription.Convert(tournamentSettingsCaptionData.TourneyType.Value);
				sb.Append(type);
				sb.Append(" ");
			}

			// A cost exactly equal to Money.ZERO shows the freeroll resource text in place of a
			// formatted amount.
			var cost = tournamentSettingsCaptionData.Cost != Money.ZERO
				? tournamentSettingsCaptionData.Cost.ToString(formatProvider)
				: Resources.FREEROLL;
			sb.Append(cost);
			sb.Append(" — ");
			sb.Append(tournamentSettingsCaptionData.Name);
			sb.Append(" — ");
			sb.Append("#");
			sb.Append(tournamentSettingsCaptionData.Id.ToShortString());
			return sb.ToString();
		}
	}
}
