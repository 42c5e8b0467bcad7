/*
 * Selector attribute naming poker table attributes to leave out.
 * PokerTableGroupAttributesMultiSelector gathers these from every such attribute for the group
 * builder.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
	public class ExcludePokerTableGroupSelectorAttribute : PokerTableGroupSourceSelectorAttribute
	{
		public ExcludePokerTableGroupSelectorAttribute(params PokerTableAttribute[] excludeAttributes)
		{
			ExcludeAttributes = excludeAttributes;
		}

		public PokerTableAttribute[] ExcludeAttributes { get; }
	}
}
