/*
 * Overall-expense row with a count and group string, shaped like TExcludeFromGroupOverallExpense.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TIncludeToGroupRowOverallExpense : TAbstractPromoBonusOverallExpenseRow
	{
		public int      count;
		public string   group;
	}
}
