/*
 * Abstract base; the tournament grouped selector requires at least one such attribute.
 */
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
	public abstract class TournamentGroupSourceSelectorAttribute : SelectorAttribute { }
}
