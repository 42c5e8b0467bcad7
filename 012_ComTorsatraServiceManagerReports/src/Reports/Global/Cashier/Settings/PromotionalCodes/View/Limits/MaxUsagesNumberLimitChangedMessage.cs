/*
 * Message carrying one MaxUsagesNumberLimitViewModel instance, set in the constructor and read
 * through Limit.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits
{
internal class MaxUsagesNumberLimitChangedMessage
{
    #region properties

    public MaxUsagesNumberLimitViewModel Limit { get; }

    #endregion

    #region member functions

    public MaxUsagesNumberLimitChangedMessage(MaxUsagesNumberLimitViewModel limit)
    {
        Limit = limit;
    }

    #endregion
}
}
