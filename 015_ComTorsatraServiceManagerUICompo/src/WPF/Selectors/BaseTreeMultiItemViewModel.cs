/*
 * Tree item with three-state selection. Setting IsSelected calls OnSelected with batchUpdate
 * false, while Select passes true. SetSelected changes the state with change notification but
 * makes no OnSelected call.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors;

public abstract class BaseTreeMultiItemViewModel : BaseTreeItemViewModel, IThreeStatesItemViewModel
{
    private bool? isSelected;

    protected BaseTreeMultiItemViewModel(string value) : base(value)
    {
    }
            
    public bool? IsSelected
    {
        get => isSelected;
        set
        {
            if (SetPropertyValue(ref isSelected, value))
            {
                OnSelected(value, false);
            }
        }
    }

    protected abstract void OnSelected(bool? value, bool batchUpdate);
            
    public void Select(bool? value = true)
    {
        if (SetSelected(value))
        {
            OnSelected(value, true);
        }
    }
            
    public void Unselect()
    {
        Select(false);
    }
            
    /// <summary>
    /// Inverting null leaves null, since !null is null for bool?.
    /// </summary>
    public void Invert()
    {
        Select(!IsSelected);
    }

    protected bool SetSelected(bool? value)
    {
        return SetPropertyValue(ref isSelected, value);
    }
}
