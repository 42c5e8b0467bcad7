using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Overall-expense row holding an int count and a levelName String.
	/// </summary>
	public class TUpgradeCpLevelOverallExpense : TAbstractPromoBonusOverallExpenseRow
	{
		public int      count;
		public String   levelName;
	}
}
