/*
 * Selector attribute naming poker table attributes to add. PokerTableGroupAttributesMultiSelector
 * gathers these from every such attribute for the group builder.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
	public class IncludePokerTableGroupSelectorAttribute : PokerTableGroupSourceSelectorAttribute
	{
		public IncludePokerTableGroupSelectorAttribute(params PokerTableAttribute[] includeAttributes)
		{
			IncludeAttributes = includeAttributes;
		}

		public PokerTableAttribute[] IncludeAttributes { get; }
	}
}
