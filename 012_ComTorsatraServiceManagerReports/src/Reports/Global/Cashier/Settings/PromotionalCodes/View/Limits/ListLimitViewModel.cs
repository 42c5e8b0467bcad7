/*
 * A limit whose value is a list of GUIDs chosen from Items. SetItems builds the choices and, when
 * a non-empty selection is given, turns the limit on and stores that selection. SetOldValue
 * compares against a stored list to set IsChanged.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits
{
internal class ListLimitViewModel : ValueLimitViewModel<IReadOnlyList<BLBaseGUID>>
{
    #region member variables

    private ObservableCollection<GuidItemViewModel> items;

    #endregion

    #region properties

    public ObservableCollection<GuidItemViewModel> Items
    {
        get { return items; }
        set { SetPropertyValue(ref items, value); }
    }

    #endregion

    #region member functions

    public void SetItems(IDictionary<BLBaseGUID, string> items, IReadOnlyList<BLBaseGUID> selectedItems)
    {
        Items = ComboUtils.GetGuidItemViewModels(items);

        // A null or empty selection leaves IsChecked and Value as they were.
        if ((selectedItems is null) || !selectedItems.Any())
        {
            return;
        }

        // The limit is switched on before Value is set.
        IsChecked = true;
        Value = selectedItems;
    }

    public void SetOldValue(IReadOnlyList<BLBaseGUID> oldValue)
    {
        var isChecked = (oldValue is not null) && oldValue.Any();

        // Changed when the on/off state differs or, with both on, Value differs from the old list
        // as judged by AreIdentical.
        IsChanged = IsChecked != isChecked || (IsChecked && !CollectionUtils.AreIdentical(Value, oldValue));
    }

    #endregion
}
}
