/*
 * Overall-expense row whose single added field is a TPocketMoney amount.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TMoneyOverallExpense : TAbstractPromoBonusOverallExpenseRow
	{
		public TPocketMoney            amount;
	}
}
