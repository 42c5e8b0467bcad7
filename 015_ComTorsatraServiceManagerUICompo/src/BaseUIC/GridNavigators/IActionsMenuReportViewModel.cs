using System.Collections.Generic;
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    /// <summary>
    /// A report view model that holds the report's tool items for its actions menu.
    /// </summary>
    public interface IActionsMenuReportViewModel
    {
        ObservableCollection<BaseToolItemViewModel> ToolItems { get; }

        void SetToolItems(IReadOnlyList<BaseToolItemViewModel> toolItems);
    }
}
