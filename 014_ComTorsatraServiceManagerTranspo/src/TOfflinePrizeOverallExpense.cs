/*
 * Overall-expense row holding an int count and a name string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TOfflinePrizeOverallExpense : TAbstractPromoBonusOverallExpenseRow
	{
		public int      count;
		public string   name;
	}
}
