/*
 * Report property descriptor for BLPlayerGroupsInfo values. In its constructor it registers a
 * string formatter, shown as a memo with HTML rendering. That formatter lists simply included
 * groups plain, permanently included ones in bold and permanently excluded ones struck through,
 * with "<br>" between them.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups
{
	internal class PlayerGroupsPropertyDescriptor : ReportPropertyDescriptor<BLPlayerGroupsInfo>
	{
		public PlayerGroupsPropertyDescriptor()
		{
			// AsHtml lets the <b>, <s> and <br> tags that Format produces show as markup instead
			// of literal text.
			HasValueFormatter<string>(Format).AsMemo().AsHtml();
		}

		private static string Format(BLPlayerGroupsInfo playerGroupsInfo)
		{
			List<string> playerGroups = new List<string>();
			playerGroups.AddRange(playerGroupsInfo.SimplyIncludedInGroups.Select(group => group.Name));
			playerGroups.AddRange(FormatGroups(playerGroupsInfo.PermanentlyIncludedInGroups, "<b>{0}</b>"));
			playerGroups.AddRange(FormatGroups(playerGroupsInfo.PermanentlyExcludedFromGroups, "<s>{0}</s>"));
			return playerGroups.GetSeparatedString("<br>");
		}

		/// <summary>
		/// Each name is wrapped by putting it into the {0} slot of the given tag pattern.
		/// </summary>
		private static IEnumerable<string> FormatGroups(IReadOnlyList<BLPlayerGroupName> groups, string tag)
		{
			return groups.Select(playerGroup => string.Format(tag, playerGroup.Name));
		}
	}
}
