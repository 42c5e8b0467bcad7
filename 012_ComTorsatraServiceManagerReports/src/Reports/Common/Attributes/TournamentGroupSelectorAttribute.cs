/*
 * Selector attribute naming whole tournament attribute groups.
 * TournamentGroupAttributesMultiSelector merges the groups from all such attributes.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
	public class TournamentGroupSelectorAttribute : TournamentGroupSourceSelectorAttribute
	{
		public TournamentGroupSelectorAttribute(params TournamentAttributeGroup[] attributeGroups)
		{
			AttributeGroups = attributeGroups;
		}

		public TournamentAttributeGroup[] AttributeGroups { get; }
	}
}
