/*
 * Selector attribute naming tournament attributes to add. TournamentGroupAttributesMultiSelector
 * collects them from every such attribute for the group builder.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
	public class IncludeTournamentGroupSelectorAttribute : TournamentGroupSourceSelectorAttribute
	{
		public IncludeTournamentGroupSelectorAttribute(params TournamentAttribute[] includeAttributes)
		{
			IncludeAttributes = includeAttributes;
		}

		public TournamentAttribute[] IncludeAttributes { get; }
	}
}
