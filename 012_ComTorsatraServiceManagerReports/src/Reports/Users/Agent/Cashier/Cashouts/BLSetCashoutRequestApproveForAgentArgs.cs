using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
	/// <summary>
	/// Set cashout request approve arguments
	/// </summary>
    internal class BLSetCashoutRequestApproveForAgentArgs : BizLogic.Interfaces.ITransportable<TSetCashoutRequestApproveForAgentArgs>
	{
		/// <summary>
		/// request must not be null, because CreateTransport calls request.CreateTransport with no
		/// check.
		/// </summary>
		public BLSetCashoutRequestApproveForAgentArgs(string comment,
													  ICollection<BLPlayerCashoutMean> means,
													  ICollection<BLDepositForCashout> deposits,
													  BLNewAgentCashoutRequest request,
													  Money rolledBack,
													  string commentToUser)
		{
			this.comment = comment;
			this.means = means;
			this.deposits = deposits;
			this.request = request;
			this.rolledBack = rolledBack;
			this.commentToUser = commentToUser;
		}

		#region Fields
		/// <summary>
		/// Gets comment
		/// </summary>
		private readonly string comment;

		/// <summary>
		/// Gets cashout means
		/// </summary>
		private readonly ICollection<BLPlayerCashoutMean> means;

		/// <summary>
		/// Gets deposits for cashout
		/// </summary>
		private readonly ICollection<BLDepositForCashout> deposits;

		/// <summary>
		/// Gets request
		/// </summary>
		private readonly BLNewAgentCashoutRequest request;

		/// <summary>
		/// Gets cashout amount that was rolled back on refuse's approve
		/// </summary>
		private readonly Money rolledBack;

		/// <summary>
		/// Comment for user
		/// </summary>
		private readonly string commentToUser;
		#endregion

		#region Implementation of ITransportable<out TSetCashoutRequestApproveForAgentArgs>
		/// <summary>
		/// Makes transport object with all the entered data
		/// </summary>
		/// <returns>Transport object</returns>
		public TSetCashoutRequestApproveForAgentArgs CreateTransport()
		{
			// The nested request contributes only the agent guid and pending amount; its comment
			// is not part of it.
			return new TSetCashoutRequestApproveForAgentArgs
			{
				comment = TLConverter.PrepareString(comment),
				means = TLConverter.PrepareBizObjectListToTransportArray<TCashoutMean, BLPlayerCashoutMean>(means),
				deposits = TLConverter.PrepareBizObjectListToTransportArray<TDepositForCashout, BLDepositForCashout>(deposits),
				request = request.CreateTransport(),
				rolledBack = TLConverter.PrepareMoney(rolledBack),
				commentToUser = TLConverter.PrepareString(commentToUser),
			};
		}
		#endregion
	}
}
