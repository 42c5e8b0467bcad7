/*
 * One row of the agents expenses report. It copies an agent's identity and accounting amounts from
 * a TAccAgentExpense transport into read-only fields and exposes them as display properties.
 * Attributes on each property set its label and category, and some columns carry the PPA_PROGRAM
 * or DEPOSITS feature key. GetOrderProperties sets the column sequence, which differs from the
 * order the properties are declared in.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.AgentsExpenses
{
	[ReportWithSingleCurrency]
	[ClassVersion("1.7")]
	internal class BLAgentsExpense : BLReportBase
	{
		private readonly string agent;

		private readonly Money closingBalance;

		private readonly string fullName;

		private readonly string network;

		private readonly Money openingBalance;

		private readonly Money paidForPeriod;

		private readonly Money payableForAgent;

		private readonly Money payableForPlayer;

		private readonly Money payableForPlayerChargebacks;

		private readonly Money revenueAdjustments;

		private readonly Money totalTurnover;

		private readonly Money payableForPpa;

		private readonly Money payableForPpaChargebacks;

		/// <summary>
		/// Combines the row's Guid with the agent login into a link object, and builds a new link
		/// on every read.
		/// </summary>
		[CommonCategory]
		[DisplayText("Agent")]
		[ShowLinkButton]
		public AgentExplorerLink AgentLogin => new AgentExplorerLink(base.Guid, agent);

		[DisplayText("Full name")]
		[CommonCategory]
		public string FullName => fullName;

		[CommonCategory]
		[DisplayText("Opening balance")]
		public Money OpeningBalance => openingBalance;

		/// <summary>
		/// This column and the next one, its chargeback part, both carry the PPA_PROGRAM feature
		/// key.
		/// </summary>
		[DisplayText("Payable for 'PPA' program")]
		[CommonCategory]
		[Feature(new FeatureKeys[] { FeatureKeys.PPA_PROGRAM })]
		public Money PayableForPpa => payableForPpa;

		[CommonCategory]
		[Feature(new FeatureKeys[] { FeatureKeys.PPA_PROGRAM })]
		[DisplayText("- Including chargebacks")]
		public Money PayableForPpaChargebacks => payableForPpaChargebacks;

		[CommonCategory]
		[DisplayText("Total turnover")]
		public Money TotalTurnover => totalTurnover;

		[CommonCategory]
		[DisplayText("Paid for period")]
		public Money PaidForPeriod => paidForPeriod;

		[CommonCategory]
		[DisplayText("Revenue adjustments")]
		public Money RevenueAdjustments => revenueAdjustments;

		[DisplayText("Closing balance")]
		[CommonCategory]
		public Money ClosingBalance => closingBalance;

		/// <summary>
		/// The network value is labelled Face, matching the Face field in BLAgentsExpenseFilter.
		/// </summary>
		[DisplayText("Face")]
		[CommonCategory]
		public string Network => network;

		[CommonCategory]
		[DisplayText("Payable for agent referring")]
		public Money PayableForAgent => payableForAgent;

		[DisplayText("Payable for 'Gross revenue' program")]
		[CommonCategory]
		public Money PayableForPlayer => payableForPlayer;

		/// <summary>
		/// This chargeback column is tied to the DEPOSITS feature key, while the PPA chargeback
		/// column uses PPA_PROGRAM.
		/// </summary>
		[DisplayText("- Including chargebacks")]
		[CommonCategory]
		[Feature(new FeatureKeys[] { FeatureKeys.DEPOSITS })]
		public Money PayableForPlayerChargebacks => payableForPlayerChargebacks;

		/// <summary>
		/// Every money field goes through TLConverter.GetMoney with the same false flag, and
		/// strings are copied as they are.
		/// </summary>
		protected BLAgentsExpense(TAccAgentExpense transport, IServer server)
			: base((TBaseTransportObject)transport, server)
		{
			agent = transport.agent;
			fullName = transport.fullName;
			openingBalance = TLConverter.GetMoney(transport.openingBalance, false);
			totalTurnover = TLConverter.GetMoney(transport.totalTurnover, false);
			paidForPeriod = TLConverter.GetMoney(transport.paidForPeriod, false);
			closingBalance = TLConverter.GetMoney(transport.closingBalance, false);
			revenueAdjustments = TLConverter.GetMoney(transport.revenueAdjustments, false);
			network = transport.network;
			payableForAgent = TLConverter.GetMoney(transport.payableForAgent, false);
			payableForPlayer = TLConverter.GetMoney(transport.payableForPlayer, false);
			payableForPlayerChargebacks = TLConverter.GetMoney(transport.payableForPlayerChargebacks, false);
			payableForPpa = TLConverter.GetMoney(transport.payableForPpa, false);
			payableForPpaChargebacks = TLConverter.GetMoney(transport.payableForPpaChargebacks, false);
		}

		/// <summary>
		/// The parameterless constructor leaves every field at its default value.
		/// </summary>
		protected BLAgentsExpense()
		{
		}

		public override string GetCaption()
		{
			return "Agents Expenses";
		}

		/// <summary>
		/// Thirteen entries, one per public property. Network comes first even though it is
		/// declared late, and each "- Including chargebacks" column directly follows its own
		/// payable column.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[13]
			{
				"Network", "AgentLogin", "FullName", "OpeningBalance", "PayableForPpa", "PayableForPpaChargebacks", "PayableForPlayer", "PayableForPlayerChargebacks", "PayableForAgent", "RevenueAdjustments",
				"TotalTurnover", "PaidForPeriod", "ClosingBalance"
			};
		}
	}
}
