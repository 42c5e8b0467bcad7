/*
 * Overall expense as an array of rows, each a TAbstractPromoBonusOverallExpenseRow subclass such
 * as TMoneyOverallExpense.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPromoBonusOverallExpense : TBaseTransportObject
	{
		public TAbstractPromoBonusOverallExpenseRow[]   rows;
	}
}
