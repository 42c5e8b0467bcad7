/*
 * Prize-total row carrying a money amount as TPocketMoney, not the TMoney used elsewhere.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TContestTotalPaidMoneyRow : Com.Torsatra.ServiceManager.TransportLayer.TContestTotalPaidAbstractRow
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TPocketMoney amount;
    
    public TContestTotalPaidMoneyRow()
    {
    }
  }
}
