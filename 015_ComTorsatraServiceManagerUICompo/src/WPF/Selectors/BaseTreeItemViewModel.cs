/*
 * Abstract tree item whose string Value is fixed at construction; CustomTreeListView matches nodes
 * to the current item by this Value.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors;

public abstract class BaseTreeItemViewModel : BaseViewModel, IItemViewModel
{
    protected BaseTreeItemViewModel(string value)
    {
        Value = value;
    }
            
    public string Value { get; }
}
