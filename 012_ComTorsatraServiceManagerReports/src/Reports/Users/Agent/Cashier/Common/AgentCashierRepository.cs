/*
 * Server calls for the agent cashier screens. Each method starts an async service call with a
 * method ID, this server, an argument array and the types to turn the reply into. The caller gets
 * a task that ends with the call's event args, not with parsed objects.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Common
{
	internal class AgentCashierRepository : BaseRepository
	{
		public AgentCashierRepository(IServer server) : base(server)
		{}

		/// <summary>
		/// The reply is turned into BLUserWallets for the given user.
		/// </summary>
		public Task<AsyncCallEventArgs> LoadUserCashWallets(BLBaseGUID userId)
		{
			return SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.GET_AGENT_VISIBLE_CASH_WALLETS,
				server,
				new object[]
				{
					userId
				},
				typeof(BLUserWallets));
		}

		public Task<AsyncCallEventArgs> LoadUserBalance(BLBaseGUID walletId, IReadOnlyList<BLBaseGUID> userIds)
		{
			// The user list is turned into a transport Guid array; the balances come back as
			// BLAgentBalance for the one wallet given.
			return SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.GET_AGENTS_BALANCES,
				server,
				new object[] { walletId, TLConverter.PrepareGuidArray(userIds) },
				typeof(BLAgentBalance));
		}

		public Task<AsyncCallEventArgs> SetCashAdjustment(BLSetAgentBalanceAdjustmentArgs args)
		{
			// CreateTransport is called now, so later changes to args do not affect this call. The
			// reply holds both the adjustment and the updated agent summary.
			return SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.SET_AGENT_BALANCE_ADJUSTMENT,
				server,
				new object[]
				{
					args.CreateTransport()
				},
				new List<Type>
				{
					typeof(BLAgentAdjustment),
					typeof(BLAgentSummaryInfo)
				});
		}

		public Task<AsyncCallEventArgs> SetAgentRevenueAdjustment(BLBaseGUID userId, Money amount, string comment)
		{
			// A null comment is sent as an empty string. The reply holds the revenue adjustment
			// and the updated agent summary.
			return SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.SET_AGENT_REVENUE_ADJUSTMENT,
				server,
				new object[]
				{
					userId,
					TLConverter.PrepareMoney(amount),
					comment ?? string.Empty
				},
				new List<Type>
				{
					typeof(BLAgentAdjustmentRevenue),
					typeof(BLAgentSummaryInfo)
				});
		}
	}
}
