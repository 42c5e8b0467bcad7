/*
 * Holds the criteria for the player revenue payment report and turns them into a
 * TPlayerRevenuePaymentFilter for the server. The date range, login and revenue range are editable
 * filter properties, and Ids carries the player GUID list that IGUIDListFilter exposes. The login
 * and id list fields are marked NonSerialized, and the date and revenue fields are not.
 * GetTransport reads whatever values are current when it is called.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Referring.RevenuePayments
{
	using System;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.Reports.Base;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using TransportLayer;

	[ClassVersion("1.2")]
	[Serializable]
	[Paging]
	internal class BLPlayerRevenuePaymentFilter : BLReportBaseFilter, IGUIDListFilter
	{
		private BLDateRange date;

		[FilterCategory]
		[DisplayText("Date")]
		public BLDateRange Date
		{
			get { return this.date; }
			set { this.date = value; }
		}

		/// <summary>
		/// Marked NonSerialized, so field-based serialization skips it, unlike the date and revenue
		/// range fields.
		/// </summary>
		[NonSerialized]
		private string playerLogin;

		[FilterCategory]
		[DisplayText("Player login")]
		[EditMaskString(EditMaskKeys.NotEmptyString)]
		public string PlayerLogin
		{
			get { return this.playerLogin; }
			set { this.playerLogin = value; }
		}

		private BLDecimalRange totalRevenue;

		[FilterCategory]
		[DisplayText("Total revenue")]
		public BLDecimalRange TotalRevenue
		{
			get { return this.totalRevenue; }
			set { this.totalRevenue = value; }
		}

		[NonSerialized]
		BLGUIDList playerIds;

		public BLGUIDList Ids { get { return this.playerIds; } set { this.playerIds = value; } }

		public override string[] GetOrderProperties()
		{
			// Three columns are listed; Ids has no entry.
			return new string[] {"Date", "PlayerLogin", "TotalRevenue" };
		}

		/// <summary>
		/// The date, login, revenue range and player ids are converted first, and then InitFilter
		/// fills in the fields shared by all filters.
		/// </summary>
		public override object GetTransport()
		{
			var transport = new TPlayerRevenuePaymentFilter();
			transport.date = TLConverter.PrepareDateRange(this.Date);
			transport.login = TLConverter.PrepareString(this.PlayerLogin);
			transport.totalRevenue = TLConverter.PrepareDecimalRange(this.TotalRevenue);
			// playerIds stays null until something assigns Ids, and this line passes it on in
			// either case.
			transport.idList = TLConverter.PrepareGUIDArray(this.playerIds);
			this.InitFilter(transport);

			return transport;
		}

		public BLPlayerRevenuePaymentFilter()
		{
		}

		public BLPlayerRevenuePaymentFilter(IServer server) : base(server)
		{
		}

		/// <summary>
		/// Passes the serialization data to the base class and restores no fields of its own here.
		/// </summary>
		protected BLPlayerRevenuePaymentFilter(System.Runtime.Serialization.SerializationInfo si,
		System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
		{
		}
	}
}
