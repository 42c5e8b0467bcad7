using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    /// <summary>
    /// A report view that shows the report's tool items as its actions menu.
    /// </summary>
    public interface IActionsMenuReportView
    {
        void SetMenu(IReadOnlyList<BaseToolItemViewModel> toolItems);
    }
}
