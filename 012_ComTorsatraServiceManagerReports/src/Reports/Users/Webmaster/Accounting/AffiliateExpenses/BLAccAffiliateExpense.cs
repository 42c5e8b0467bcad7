/*
 * Holds one affiliate's expense summary for a reporting period: payables at the start and end,
 * payables for each program and their chargebacks, adjustments, increase or decrease, and payouts.
 * The constructor converts each transport field into a Money value and the webmaster into a
 * business object. After that, every property is a plain read-only getter. The webmaster supplies
 * the link column, the default explorer and the caption prefix. GetOrderProperties uses nameof, so
 * renaming a property updates the column order with it.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Accounting.AffiliateExpenses
{
	/// <summary>
	/// A report containing affiliate's expenses (balance, affiliate's commission, adjustments, payments) for a period.
	/// </summary>
	[ReportWithSingleCurrency]
	[ClassVersion("1.13")]
	class BLAccAffiliateExpense : BLReportBase
	{
		/// <summary>
		/// May be null. The link property and the caption both check for that.
		/// </summary>
		private readonly BLWebmaster webmaster;

		private readonly Money payableToWmByBegPeriod;
		private readonly Money payableRevenueShareForPeriod;
		private readonly Money payableCPAForPeriod;
		private readonly Money includingCPAChargebacks;
		private readonly Money payableSubAffiliateForPeriod;
		private readonly Money incDecAmountForPeriod;
		private readonly Money paidOutForPeriod;
		private readonly Money paidOutByEndPeriod;
		private readonly Money payableToWmByEndPeriod;
		private readonly Money adjustments;
		private readonly Money includingRevenueShareChargebacks;

		protected BLAccAffiliateExpense() { }

		protected BLAccAffiliateExpense(TAccAffiliateExpense expense, IServer server)
			: base(expense, server)
		{
			// The webmaster is converted with the server so that the link can be built later.
			webmaster = TLConverter.GetWebmaster(expense.webmaster, server);
			payableToWmByBegPeriod = TLConverter.GetMoney(expense.payableToWmByBegPeriod, false);
			// The Adjustments property is filled from the transport's revenueAdjustments field,
			// not from a field with a matching name.
			adjustments = TLConverter.GetMoney(expense.revenueAdjustments, false);
			incDecAmountForPeriod = TLConverter.GetMoney(expense.incDecAmountForPeriod, false);

			paidOutForPeriod = TLConverter.GetMoney(expense.paidOutForPeriod, false);
			// Makes paid-out-for-period non-negative for display: a value of -150 becomes 150, and
			// 0 or positive values stay unchanged.
			if (paidOutForPeriod.Value < 0)
			{
				paidOutForPeriod = -paidOutForPeriod;
			}
			paidOutByEndPeriod = TLConverter.GetMoney(expense.paidOutByEndPeriod, false);
			payableToWmByEndPeriod = TLConverter.GetMoney(expense.payableToWmByEndPeriod, false);
			payableRevenueShareForPeriod = TLConverter.GetMoney(expense.payableRevenueShareForPeriod, false);
			includingRevenueShareChargebacks = TLConverter.GetMoney(expense.includingRevenueShareChargebacks, false);

			payableCPAForPeriod = TLConverter.GetMoney(expense.payableCPAForPeriod, false);
			includingCPAChargebacks = TLConverter.GetMoney(expense.includingCPAChargebacks, false);
			payableSubAffiliateForPeriod = TLConverter.GetMoney(expense.payableSubAffiliateForPeriod, false);

			payableToWmByEndPeriod = TLConverter.GetMoney(expense.payableToWmByEndPeriod, false);
		}

		[CommonCategory]
		[DisplayText("Affiliate")]
		[ShowLinkButton]
		public AffiliateExplorerLink WebmasterAccountLink
		{
			// A new link object is created on each read. It is null when no webmaster was
			// converted.
			get { return webmaster == null ? null : new AffiliateExplorerLink(webmaster); }
		}

		/// <summary>
		/// Used only by GetCaption. Without a webmaster the caption becomes " Affiliate Expense"
		/// with a leading space.
		/// </summary>
		private string WebmasterAccount
		{
			get { return webmaster == null ? string.Empty : webmaster.IdentifyName; }
		}

		[CommonCategory]
		[DisplayText("Payable in the \"Revenue share\" program for the period")]
		[EditMaskString(EditMaskKeys.MONEY)]
		public Money PayableRevenueShareForPeriod
		{
			get { return payableRevenueShareForPeriod; }
		}

		/// <summary>
		/// The columns marked with this Feature attribute share the DEPOSITS key with the CPA
		/// columns.
		/// </summary>
		[CommonCategory]
		[DisplayText("Including chargebacks")]
		[EditMaskString(EditMaskKeys.MONEY)]
		[Feature(FeatureKeys.DEPOSITS)]
		public Money IncludingRevenueShareChargebacks
		{
			get { return includingRevenueShareChargebacks; }
		}

		[CommonCategory]
		[DisplayText("Payable in the \"CPA\" program for the period")]
		[EditMaskString(EditMaskKeys.MONEY)]
		[Feature(FeatureKeys.DEPOSITS)]
		public Money PayableCPAForPeriod
		{
			get { return payableCPAForPeriod; }
		}

		[CommonCategory]
		[DisplayText("Including chargebacks")]
		[EditMaskString(EditMaskKeys.MONEY)]
		[Feature(FeatureKeys.DEPOSITS)]
		public Money IncludingCPAChargebacks
		{
			get { return includingCPAChargebacks; }
		}

		[CommonCategory]
		[DisplayText("Payable in the \"Sub affiliate\" program for the period")]
		[EditMaskString(EditMaskKeys.MONEY)]
		public Money PayableSubAffiliateForPeriod
		{
			get { return payableSubAffiliateForPeriod; }
		}

		[CommonCategory]
		[DisplayText("Increase/Decrease\nof payable amount\nfor the period")]
		[EditMaskString(EditMaskKeys.MONEY)]
		public Money IncDecAmountForPeriod
		{
			get { return incDecAmountForPeriod; }
		}

		[CommonCategory]
		[DisplayText("Paid out\nfor the period")]
		[EditMaskString(EditMaskKeys.MONEY)]
		public Money PaidOutForPeriod
		{
			get { return paidOutForPeriod; }
		}

		[CommonCategory]
		[DisplayText("Revenue adjustments")]
		[EditMaskString(EditMaskKeys.MONEY)]
		public Money Adjustments
		{
			get { return adjustments; }
		}

		[CommonCategory]
		[DisplayText("Paid out for\nby the end of the period")]
		[EditMaskString(EditMaskKeys.MONEY)]
		public Money PaidOutByEndPeriod
		{
			get { return paidOutByEndPeriod; }
		}

		[CommonCategory]
		[DisplayText("Payable to affiliates\nby the end of the period")]
		[EditMaskString(EditMaskKeys.MONEY)]
		public Money PayableToWmByEndPeriod
		{
			get { return payableToWmByEndPeriod; }
		}

		[CommonCategory]
		[DisplayText("Payable to affiliate\nby the beginning of the period")]
		[EditMaskString(EditMaskKeys.MONEY)]
		public Money PayableToWmByBegPeriod
		{
			get { return payableToWmByBegPeriod; }
		}

		public override string GetCaption()
		{
			// The caption combines the account's identify name with a fixed suffix.
			return WebmasterAccount + " Affiliate Expense";
		}

		/// <summary>
		/// Names the link property as the default explorer. nameof keeps it in step with a rename.
		/// </summary>
		public override string DefaultExplorer
		{
			get { return nameof(WebmasterAccountLink); }
		}

		/// <summary>
		/// Revenue share and CPA are each followed by their own chargeback column, so the two
		/// columns both labelled "Including chargebacks" are read next to their program.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
					nameof(WebmasterAccountLink),
					nameof(PayableToWmByBegPeriod),
					nameof(PayableRevenueShareForPeriod), nameof(IncludingRevenueShareChargebacks),
					nameof(PayableCPAForPeriod), nameof(IncludingCPAChargebacks),
					nameof(PayableSubAffiliateForPeriod), nameof(Adjustments),
					nameof(IncDecAmountForPeriod), nameof(PaidOutForPeriod), nameof(PayableToWmByEndPeriod)

			};
		}
	}
}
