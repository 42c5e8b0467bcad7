/*
 * Wraps a grouped multi-select of string keys as a limit. Init fills the groups from a dictionary,
 * and Value reads or replaces the selected keys. SetOldValue compares against a stored list to set
 * IsChanged.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits
{
internal class FaceLimitViewModel : LimitViewModel
{
    #region properties

    public GroupedMultiSelectViewModel<string> ViewModel { get; }

    public IReadOnlyList<string> Value
    {
        // ToList returns a new list on every read, so changing the result does not change the
        // selection.
        get { return ViewModel.SelectedKeys.ToList(); }
        // ToList throws on a null value, so callers must pass an empty list to clear the
        // selection.
        set { ViewModel.SelectedKeys = value.ToList(); }
    }

    #endregion

    #region member functions

    public FaceLimitViewModel()
    {
        ViewModel = new GroupedMultiSelectViewModel<string>();
    }

    public void Init(IReadOnlyDictionary<string, IReadOnlyList<string>> facesByDomains)
    {
        ViewModel.Init(facesByDomains);
    }

    public override void SetReadOnly(bool isReadOnly)
    {
        base.SetReadOnly(isReadOnly);

        ViewModel.IsReadOnly = isReadOnly;
    }

    public void SetOldValue(IReadOnlyList<string> oldValue)
    {
        // A null or empty old list means the limit was off.
        var isChecked = (oldValue is not null) && oldValue.Any();

        // Changed when the on/off state differs or, with both on, the selected keys differ from
        // the old list as judged by AreIdentical.
        IsChanged = IsChecked != isChecked || (IsChecked && !CollectionUtils.AreIdentical(Value, oldValue));
    }

    #endregion
}
}
