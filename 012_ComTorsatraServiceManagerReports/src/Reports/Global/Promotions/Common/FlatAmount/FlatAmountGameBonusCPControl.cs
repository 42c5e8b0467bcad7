using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.FlatAmount
{
    /// <summary>
    /// Game bonus release by comp points of a flat amount bonus, per one unit of the bonus wallet.
    /// </summary>
    internal class FlatAmountGameBonusCPControl : PartOfLbpGameBonusCPControl
    {
    }
}
