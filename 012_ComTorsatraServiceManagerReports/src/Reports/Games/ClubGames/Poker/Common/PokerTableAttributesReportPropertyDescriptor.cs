/*
 * Renders PokerTableAttributes for reports in two forms: the cell value joins short attribute
 * names with spaces, and the description joins full names with CRLF line breaks. Both go through
 * CreateNames. CreateNames loads the named server dictionary, drops the attributes excluded for
 * the game's meta type, and converts the rest to display names with a converter built from the
 * server's table attribute constants.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
	class PokerTableAttributesReportPropertyDescriptor : ReportPropertyDescriptor<PokerTableAttributes>
	{
		public PokerTableAttributesReportPropertyDescriptor()
		{
			HasValueFormatter<string>(Format);
			HasValueDescriptionFormatter(FormatDescription);
		}

		private static string Format(PokerTableAttributes value, BLReportBase context)
		{
			var names = CreateNames(value, "SYNTH_SORTED_POKER_TABLE_ATTRIBUTES_SHORT_NAMES", context);
			return string.Join(" ", names);
		}

		private static string FormatDescription(PokerTableAttributes value, BLReportBase context)
		{
			var names = CreateNames(value, "SYNTH_SORTED_POKER_TABLE_ATTRIBUTES", context);
			return string.Join("\r\n", names);
		}

		private static IEnumerable<string> CreateNames(PokerTableAttributes value, string namesDictionaryId, BLReportBase context)
		{
			var dictionary = context.ServerDictionaries.GetDictionary(namesDictionaryId);

			// Chinese poker hides more attributes than regular poker, and every other meta type
			// uses the poker list. For example, a ChinesePoker table with Boost and Cap shows
			// neither, while a Poker table still shows Cap.
			var exclude = value.GameMetaType == GameMetaType.ChinesePoker ?
				GetExcludeAttributesForChinesePoker() : GetExcludeAttributesForPoker();
			var shortNames = value.AttributeList.Where(attribute => !exclude.Contains(attribute)).ToList();
			var convertedDictionary =
				new PokerTableAttributeEnumConverter(context.Constants.PokerTableAttributes)
					.ConvertDictionary(dictionary, shortNames);

			// Only the dictionary's values are returned, so names come in whatever order the
			// converted dictionary enumerates them.
			return convertedDictionary.Values;
		}

		private static PokerTableAttribute[] GetExcludeAttributesForChinesePoker()
		{
			return new[]
			{
				PokerTableAttribute.Boost,
				PokerTableAttribute.Table,
				PokerTableAttribute.Cap,
				PokerTableAttribute.FantasyClassic,
				PokerTableAttribute.FantasyNone,
				PokerTableAttribute.FantasyProgressiveClassic,
				PokerTableAttribute.FantasyProgressiveUnlimited,
				PokerTableAttribute.FantasyUnlimited,
			};
		}

		private static PokerTableAttribute[] GetExcludeAttributesForPoker()
		{
			return new[]
			{
				PokerTableAttribute.Boost,
				PokerTableAttribute.Table
			};
		}
	}
}
