/*
 * Supplies the conditions control with per-condition data that starts from an empty points table,
 * while the base factory handles the currency converter it receives.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.WPF.ConditionTypeConverters;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable.View
{
  internal class LbpTableConditionsControlNodesFactory : ExtendedConditionsControlNodesFactory
  {
    public LbpTableConditionsControlNodesFactory(BaseConditionTypeConverter currencyConverter) : base(currencyConverter)
    {
    }

    protected override BaseViewModel CreateExtendedData()
    {
      // Each new condition row gets its own fresh table, so rows never share points data.
      return new LbpTableData(new TltPointsTable());
    }
  }
}
