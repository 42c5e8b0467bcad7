/*
 * Holds a string value and two flags, removed and added, all set once in the constructor and
 * read-only afterwards.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits
{
internal class LimitItemViewModel : BaseViewModel
{
    #region properties

    public string Value { get; }

    public bool IsRemoved { get; }

    public bool IsAdded { get; }

    #endregion

    #region member functions

    public LimitItemViewModel(string value, bool isRemoved, bool isAdded)
    {
        Value = value;
        IsRemoved = isRemoved;
        IsAdded = isAdded;
    }

    #endregion
}
}
