/*
 * Overall-expense row holding an int count and a group string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TExcludeFromGroupOverallExpense : TAbstractPromoBonusOverallExpenseRow
	{
		public int      count;
		public string   group;
	}
}
