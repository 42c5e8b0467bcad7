/*
 * Selector attribute naming tournament attributes to leave out.
 * TournamentGroupAttributesMultiSelector collects them from every such attribute for the group
 * builder.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
	public class ExcludeTournamentGroupSelectorAttribute : TournamentGroupSourceSelectorAttribute
	{
		public ExcludeTournamentGroupSelectorAttribute(params TournamentAttribute[] excludeAttributes)
		{
			ExcludeAttributes = excludeAttributes;
		}

		public TournamentAttribute[] ExcludeAttributes { get; }
	}
}
