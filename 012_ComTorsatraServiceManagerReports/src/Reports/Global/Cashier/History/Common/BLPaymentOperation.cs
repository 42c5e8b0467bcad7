using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	/// <summary>
	/// Base of the payment operation rows (deposits, transactions, withdrawals): the status, the
	/// payment system, the payment means and the first external ID of the operation.
	/// </summary>
	internal abstract class BLPaymentOperation : BLReportBase
	{
		protected BLPaymentOperation()
		{
		}

		protected BLPaymentOperation(TBaseTransportObject transport, IServer server, string externalId, TGuid paymentSystemType, TGuid paymentMeansGuid, TGuid status)
			: base(transport, server)
		{
			ExternalId1 = externalId;
			PaymentSystemType = TLConverter.GetTypesSelector("SYNTH_PAYMENT_SYSTEMS", server, paymentSystemType);
			PaymentSystemTypeId = TLConverterBase.GetBaseGUID(paymentSystemType);
			PaymentMeansId = TLConverterBase.GetBaseGUID(paymentMeansGuid);
			Status = TLConverter.GetTypesSelector("DYID_TRANSACTION_STATUSES", server, status);
		}

		[CommonCategory]
		[DisplayText("Status")]
		public TypesSelector Status { get; }

		[CommonCategory]
		[DisplayText("Payment system")]
		public TypesSelector PaymentSystemType { get; }

		[CommonCategory]
		[DisplayText("External ID 1")]
		public string ExternalId1 { get; }

		public BLBaseGUID PaymentSystemTypeId { get; }

		/// <summary>
		/// Null when the operation has no payment means.
		/// </summary>
		public BLBaseGUID PaymentMeansId { get; }

		/// <summary>
		/// Only players carry attributes; other users give null.
		/// </summary>
		protected static IReadOnlyList<PlayerAttribute> GetPlayerAtributes(TUser user, IServer server)
		{
			return user is TPlayer player ? TLConverter.GetPlayer(player, server).Attributes : null;
		}
	}
}
