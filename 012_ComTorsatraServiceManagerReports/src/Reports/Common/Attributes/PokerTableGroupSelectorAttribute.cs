/*
 * Selector attribute naming whole poker table attribute groups.
 * PokerTableGroupAttributesMultiSelector merges the groups from all such attributes.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
	public class PokerTableGroupSelectorAttribute : PokerTableGroupSourceSelectorAttribute
	{
		public PokerTableGroupSelectorAttribute(params PokerTableAttributeGroup[] attributeGroups)
		{
			AttributeGroups = attributeGroups;
		}

		public PokerTableAttributeGroup[] AttributeGroups { get; }
	}
}
