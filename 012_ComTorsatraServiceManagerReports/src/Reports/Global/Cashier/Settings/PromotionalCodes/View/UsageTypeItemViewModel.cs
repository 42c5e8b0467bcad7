/*
 * Item pairing a PromoUsageType key with a display string, passing true for both of the base
 * constructor's flags. It adds an IsChanged flag that raises change notification through
 * SetPropertyValue.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View
{
internal class UsageTypeItemViewModel : ItemViewModel<PromoUsageType>
{
    #region member variables

    private bool isChanged;

    #endregion

    #region properties

    public bool IsChanged
    {
        get { return isChanged; }
        set { SetPropertyValue(ref isChanged, value); }
    }

    #endregion

    #region member functions

    public UsageTypeItemViewModel(PromoUsageType key, string value)
        : base(key, value, true, true)
    {
    }
    #endregion
}
}
