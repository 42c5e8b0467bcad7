/*
 * Builds a marked-up caption for a tournament setting, separated by single spaces rather than
 * dashes. The optional type appears in gray and the cost or freeroll label in bold. The name
 * follows, then the short id in gray when there is one.
 */
using System;
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournamentSetting;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData
{
	internal static class TournamentSettingsCaptionDataRichFormatter
	{
		public static string Format(TournamentSettingsCaptionData tournamentSettingsCaptionData, IFormatProvider formatProvider)
		{
			var sb = new StringBuilder();
			if (tournamentSettingsCaptionData.TourneyType.HasValue)
			{
				var type = TourneyTypeDescription.Convert(tournamentSettingsCaptionData.TourneyType.Value);
				sb.AppendFormat("<color=gray>{0}</color>", type);
				sb.Append(" ");
			}

			// Any cost that is not above zero, including a negative one, shows the freeroll label.
			var cost = tournamentSettingsCaptionData.Cost.Value > 0m
				? tournamentSettingsCaptionData.Cost.ToString(formatProvider)
				: Resources.FREEROLL;
			
			sb.AppendFormat("<b>{0}</b>", cost);
			sb.Append(" ");
			sb.Append(tournamentSettingsCaptionData.Name);
			// When the id is null, the whole id part and its leading space are dropped.
			if (tournamentSettingsCaptionData.Id != null)
			{
				sb.Append(" ");
				sb.AppendFormat("<color=gray>{0}</color>", "#" + tournamentSettingsCaptionData.Id.ToShortString());
			}
			return sb.ToString();
		}
	}
}
