/*
 * Agent variant of the player balance report row. It reuses BLAccPlayerBalance to read a
 * TAccBalanceRow and changes only the caption and the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Accounting.PlayersBalance;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.AgentsBalance
{
	[ReportWithSingleCurrency]
	[ClassVersion("1.3")]
	internal class BLAgentsBalance : BLAccPlayerBalance
	{
		public BLAgentsBalance(TAccBalanceRow balance, IServer server)
			: base(balance, server)
		{
		}

		protected BLAgentsBalance()
		{
		}

		public override string GetCaption()
		{
			return "Agent Balance";
		}

		/// <summary>
		/// These six names refer to properties inherited from BLAccPlayerBalance, since none are
		/// declared in this class.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[6] { "OperationType", "OpeningBalance", "PeriodRevenue", "PeriodExpense", "TotalTurnover", "ClosingBalance" };
		}
	}
}
