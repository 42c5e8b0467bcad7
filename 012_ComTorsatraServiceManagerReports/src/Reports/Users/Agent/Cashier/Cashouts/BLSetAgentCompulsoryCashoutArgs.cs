/*
 * Gathers the arguments for a compulsory cashout from an agent: amount, comments, cashout means,
 * deposits and the agent's Guid. CreateTransport converts each value with TLConverter. Each mean
 * and each deposit is turned into its own transport type, and the results are collected into
 * arrays.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
	/// <summary>
	/// Set agent compulsory cashout args
	/// </summary>
    internal class BLSetAgentCompulsoryCashoutArgs : BizLogic.Interfaces.ITransportable<TSetAgentCompulsoryCashoutArgs>
	{
		/// <summary>
		/// Only references are kept, so items added to or removed from the two collections before
		/// CreateTransport are still reflected in the transport.
		/// </summary>
		public BLSetAgentCompulsoryCashoutArgs(Money amount, string comment, ICollection<BLPlayerCashoutMean> means, ICollection<BLDepositForCashout> deposits, BLBaseGUID agentId, string commentToUser)
		{
			this.amount = amount;
			this.comment = comment;
			this.means = means;
			this.deposits = deposits;
			this.agentId = agentId;
			this.commentToUser = commentToUser;
		}

		/// <summary>
		/// Cashout amount
		/// </summary>
		private readonly Money amount;

		/// <summary>
		/// Comment
		/// </summary>
		private readonly string comment;

		/// <summary>
		/// Cashout means
		/// </summary>
		private readonly ICollection<BLPlayerCashoutMean> means;

		/// <summary>
		/// Deposits for cashout
		/// </summary>
		private readonly ICollection<BLDepositForCashout> deposits;

		/// <summary>
		/// Agent identifier
		/// </summary>
		private readonly BLBaseGUID agentId;

		/// <summary>
		/// Comment for user
		/// </summary>
		private readonly string commentToUser;

		#region Implementation of ITransportable<out TSetAgentCompulsoryCashoutArgs>
		/// <summary>
		/// Builds a new transport on each call from the current state of the stored values. The
		/// generic arguments pair each BL type with its transport type, so means become
		/// TCashoutMean and deposits become TDepositForCashout.
		/// </summary>
		public TSetAgentCompulsoryCashoutArgs CreateTransport()
		{
			return new TSetAgentCompulsoryCashoutArgs
			{
				amount = TLConverter.PrepareMoney(amount),
				comment = TLConverter.PrepareString(comment),
				means = TLConverter.PrepareBizObjectListToTransportArray<TCashoutMean, BLPlayerCashoutMean>(means),
				deposits = TLConverter.PrepareBizObjectListToTransportArray<TDepositForCashout, BLDepositForCashout>(deposits),
				agentId = TLConverter.PrepareGuid(agentId),
				commentToUser = TLConverter.PrepareString(commentToUser),
			};
		}
		#endregion
	}
}
