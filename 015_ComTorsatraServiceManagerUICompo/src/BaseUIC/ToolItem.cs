/*
 * Base for named tool items: the name is fixed at construction, the icon starts as
 * ReportIcon.None, and icon and tooltip may be changed afterwards.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    public abstract class ToolItem : BaseToolItemViewModel
    {
        protected ToolItem(string name)
        {
            Name = name;
            IconType = ReportIcon.None;
        }

        public string Name { get; }

        public ReportIcon IconType { get; set; }

        public string Tooltip { get; set; }
    }
}
