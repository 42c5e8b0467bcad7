/*
 * Abstract base; the poker table grouped selector requires at least one such attribute.
 */
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
	public abstract class PokerTableGroupSourceSelectorAttribute : SelectorAttribute { }
}
