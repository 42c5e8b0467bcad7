/*
 * Abstract, read-only report row for a balance adjustment. The constructor copies the date,
 * amount, initiator name and comment out of a TBaseAdjustment once. The properties then only
 * return those copies. Subclasses add subject-specific data and may replace the column order.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common
{
	[ClassVersion("1.0")]
	internal abstract class BLBaseAdjustment : BLReportBase
	{
		private readonly DateTime date;
		private readonly string initiator;
		private readonly Money amount;
		private readonly string comment;

		[CommonCategory,
		 DescriptionText("Transaction date"),
		 DisplayFormatString("G"),
		 DisplayText("Date")]
		public DateTime Date
		{
			get { return date; }
		}

		[CommonCategory,
		 DisplayText("Initiator")]
		public string Initiator
		{
			get { return initiator; }
		}

		[CommonCategory,
		 EditMaskString(EditMaskKeys.MONEY_FULL_PRECISION),
		 DisplayText("Amount")]
		public Money Amount
		{
			get { return amount; }
		}

		[CommonCategory,
		 DisplayText("Comment"),
		 MemoString]
		public string Comment
		{
			get { return comment; }
		}


		/// <summary>
		/// With this constructor all four fields keep their defaults: the date is
		/// DateTime.MinValue, and initiator and comment are null.
		/// </summary>
		protected BLBaseAdjustment()
		{
		}

		protected BLBaseAdjustment(TBaseAdjustment adjustment, IServer server) : base(adjustment, server)
		{
			date = TLConverterBase.GetDateTime(adjustment.date);
			amount = TLConverter.GetMoney(adjustment.amount,false);
			// A missing initiator gives an empty string rather than null, so the Initiator column
			// never shows null for converted rows.
			initiator = adjustment.initiator != null ? adjustment.initiator.name : string.Empty;
			comment = adjustment.comment;
		}

		public override string[] GetOrderProperties()
		{
			return new[]
			{
				nameof(Date),
				nameof(Initiator),
				nameof(Amount),
				nameof(Comment)
			};
		}
	}
}
