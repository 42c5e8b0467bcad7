/*
 * Base row for referral revenue reports. The constructor turns a TAbstractRevenue transport into
 * money amounts, dates, the initiating user and a status selector, and exposes them as read-only
 * properties whose attributes set their captions, category and format. IsMoved compares a row's
 * selected status with the Moved constant that the session data cache holds for the row's server.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	internal abstract class BLRevenueBase : BLReportBase
	{
		private readonly BLUser initiator;

		protected BLRevenueBase(TAbstractRevenue transport, IServer server) : base(transport, server)
		{
			// The unpaid referred amount goes through the nullable converter into a Money?
			// property, so a row can carry no value here, while Revenue below always gets a Money.
			ReferredRevenue = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoneyNullable(transport.unpaidReferredRevenue);
			Revenue = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(transport.revenue, false);
			RegDate = TLConverterBase.GetDateTime(transport.regDate);
			initiator = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetUser(transport.initiator, server);
			RefDate = TLConverterBase.GetDateTime(transport.referringDate);
			// The link status GUID becomes the preselected item of a selector built over the
			// "DYID_REFERRED_STATUS" dictionary; RevenueReportPropertiesDescriptor later colours
			// rows by this selection.
			var refStatus = TLConverterBase.GetBaseGUID(transport.linkStatus);
			Status = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetTypesSelector("DYID_REFERRED_STATUS", server, refStatus, true);
		}

		/// <summary>
		/// Leaves every property at its default and the initiator null.
		/// </summary>
		protected BLRevenueBase()
		{
		}

		[CommonCategory]
		[DisplayText("Initiator")]
		public string Initiator => initiator.Name;

		[DescriptionText("Referred affiliate revenue")]
		[CommonCategory]
		[DisplayText("Referred \nrevenue")]
		public Money? ReferredRevenue { get; }

		[CommonCategory]
		[DisplayText("Revenue")]
		public Money Revenue { get; }

		[CommonCategory]
		[DisplayText("Referring date")]
		[DisplayFormatString("G")]
		public DateTime RefDate { get; }

		[DescriptionText("Affiliate registration date")]
		[CommonCategory]
		[DisplayText("Registration date")]
		[DisplayFormatString("G")]
		public DateTime RegDate { get; }

		[DescriptionText("Shows if relation link between webmasters is turned on/off")]
		[CommonCategory]
		[DisplayText("Activity")]
		public TypesSelector Status { get; }

		/// <summary>
		/// True only when the selected status equals the Moved constant. The constant is looked up
		/// on each call, so the session cache must already hold constants for revenue.Server.
		/// </summary>
		public static bool IsMoved(BLRevenueBase revenue) => GetReferredStatusType(revenue.Server).Moved.Equals(revenue.Status.Selected);
	
		private static BLReferredStatusType GetReferredStatusType(IServer server) => SessionDataCache.Instance[server].Constants.ReferredStatusType;
    }
}
