namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Overall-expense row holding an int count and a name string.
	/// </summary>
	public class TRandomPrizeOverallExpense : TAbstractPromoBonusOverallExpenseRow
	{
		public int      count;
		public string   name;
	}
}
