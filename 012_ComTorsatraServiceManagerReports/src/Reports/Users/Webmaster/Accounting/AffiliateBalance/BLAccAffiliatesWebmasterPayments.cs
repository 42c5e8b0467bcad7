/*
 * Holds one row of the affiliate balance report: a row name and the opening balance, total
 * turnover and closing balance. The values are copied once from the transport object in the
 * constructor and exposed as read-only, attributed properties for display. GetOrderProperties sets
 * the column order. The parameterless constructor leaves every field at its default.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Accounting.AffiliateBalance
{
	/// <summary>
	/// Affiliate balance report.
	/// </summary>
	[ReportWithSingleCurrency]
	[ClassVersion("1.3")]
	class BLAccAffiliatesWebmasterPayments : BLReportBase
	{
		private readonly string rowName;
		private readonly Money openingBalance;
		private readonly Money totalTurnover;
		private readonly Money closingBalance;

		protected BLAccAffiliatesWebmasterPayments() { }

		/// <summary>
		/// Every money value goes through TLConverter.GetMoney with the same false flag. The
		/// rowName string is copied as is.
		/// </summary>
		protected BLAccAffiliatesWebmasterPayments(TAccAffiliatesWebmasterPayments payments, IServer server)
			: base(payments, server)
		{
			rowName = payments.rowName;
			openingBalance = TLConverter.GetMoney(payments.openingBalance, false);
			totalTurnover = TLConverter.GetMoney(payments.totalTurnover, false);
			closingBalance = TLConverter.GetMoney(payments.closingBalance, false);
		}

		/// <summary>
		/// This column is the one that carries the link button for each row.
		/// </summary>
		[CommonCategory]
		[DisplayText("Type")]
		[ShowLinkButton("Type")]
		public string RowName
		{
			get { return rowName; }
		}

		[CommonCategory]
		[DisplayText("Opening balance")]
		[EditMaskString(EditMaskKeys.MONEY)]
		public Money OpeningBalance
		{
			get { return openingBalance; }
		}

		[CommonCategory]
		[DisplayText("Total turnover")]
		[EditMaskString(EditMaskKeys.MONEY)]
		public Money TotalTurnover
		{
			get { return totalTurnover; }
		}

		[CommonCategory]
		[DisplayText("Closing balance")]
		[EditMaskString(EditMaskKeys.MONEY)]
		public Money ClosingBalance
		{
			get { return closingBalance; }
		}

		public override string GetCaption()
		{
			return "Affiliate Balance";
		}

		/// <summary>
		/// The strings must match the property names exactly. A renamed property would drop out of
		/// this order unless the string is changed too.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"RowName",
				"OpeningBalance",
				"TotalTurnover",
				"ClosingBalance"
			};
		}
	}
}
