/*
 * Turns a BLPlayerGroupsInfo into one HTML string for a report cell. Plain names come first for
 * simple membership, then bold names for permanent inclusion, then struck-through names for
 * permanent exclusion, all passed to GetSeparatedString with "<br>".
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups
{
	internal class PlayerGroupsInfoValueFormatter : StringValuePropertyFormatter<BLPlayerGroupsInfo>
	{
		public override string Format(BLPlayerGroupsInfo playerGroupsInfo, BLReportBase context)
		{
			List<string> playerGroups = new List<string>();
			// The order of the three AddRange calls sets the display order. For example, A simply
			// included and B permanently included give the list A then <b>B</b>.
			playerGroups.AddRange(playerGroupsInfo.SimplyIncludedInGroups.Select(group => group.Name));
			playerGroups.AddRange(FormatGroups(playerGroupsInfo.PermanentlyIncludedInGroups, "<b>{0}</b>"));
			playerGroups.AddRange(FormatGroups(playerGroupsInfo.PermanentlyExcludedFromGroups, "<s>{0}</s>"));
			return playerGroups.GetSeparatedString("<br>");
		}

		private static IEnumerable<string> FormatGroups(IReadOnlyList<Groups.Common.BLPlayerGroupName> groups, string tag)
		{
			// The tag is a format string, so its {0} is replaced by each group name as it stands.
			return groups.Select(playerGroup => string.Format(tag, playerGroup.Name));
		}
	}
}
