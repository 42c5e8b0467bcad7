using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
	/// <summary>
	/// New agent cashout request
	/// </summary>
	internal class BLNewAgentCashoutRequest : BLBaseLogicTransportable<TAgentCashoutRequest>
    {
        /// <summary>
        /// Built from an agent cashout: the agent is converted to a user so both request kinds
        /// share one shape.
        /// </summary>
        public BLNewAgentCashoutRequest(BLAgentCashout agentCashout)
		{
			Guid = agentCashout.Guid;
			user = UserHelper.ConvertAgentToUser(agentCashout.Agent);
			pendingAmount = agentCashout.PendingAmount;
			comment = agentCashout.UserComment;
			paymentSystem = agentCashout.PaymentSystem;
			paymentMeans = agentCashout.PaymentMeans;
		}

		public BLNewAgentCashoutRequest(BLPlayerCashoutRequest cashoutRequest)
		{
			Guid = cashoutRequest.Guid;
			user = cashoutRequest.User;
			pendingAmount = cashoutRequest.PendingAmount;
			comment = cashoutRequest.UserComment;
			paymentSystem = cashoutRequest.PaymentSystem;
			paymentMeans = cashoutRequest.PaymentMeans;
		}

		#region Fields
		/// <summary>
		/// Gets user info
		/// </summary>
		private readonly BLUser user;

		/// <summary>
		/// Gets pending amount
		/// </summary>
		private readonly Money pendingAmount;

		/// <summary>
		/// Gets comment
		/// </summary>
		private readonly string comment = null;

		/// <summary>
		/// Gets payment system
		/// </summary>
		private readonly BLBaseGUID paymentSystem = null;

		/// <summary>
		/// Gets  payment means
		/// </summary>
		private readonly BLBaseGUID paymentMeans = null;
		#endregion

		#region Properties
		/// <summary>
		/// Gets user info
		/// </summary>
		public BLUser User => user;

		/// <summary>
		/// Gets pending amount
		/// </summary>
		public Money PendingAmount => pendingAmount;

		/// <summary>
		/// Gets comment
		/// </summary>
		public string Comment => comment;

		/// <summary>
		/// Gets payment system
		/// </summary>
		public BLBaseGUID PaymentSystem => paymentSystem;

		/// <summary>
		/// Gets  payment means
		/// </summary>
		public BLBaseGUID PaymentMeans => paymentMeans;
		#endregion

		#region Protected methods
		/// <summary>
		/// Only the agent guid and the pending amount are sent; the comment, payment system and
		/// payment means stay on the client.
		/// </summary>
		protected override TAgentCashoutRequest ConverToTransport()
		{
			return new TAgentCashoutRequest()
			{
				agent = new TAgentInfo()
				{
					guid = TLConverter.PrepareGuid(user.Guid),
				},

				pendingAmount = TLConverter.PrepareMoney(pendingAmount)
			};
		}
		#endregion
	}
}
