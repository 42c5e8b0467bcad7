/*
 * Wraps one agent cashout request for a report row: the base class builds the common cashout data
 * from a TAgentCashoutRequest, and this class adds the agent and the black-list flag taken from
 * the same transport. The report then shows the properties whose names GetOrderProperties lists,
 * in that order.
 */
using System;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
	/// <summary>
	/// Info about of the agent cashout in the report
	/// </summary>
	[ClassVersion("1.7")]
	internal class BLAgentCashout : BLAbstractCashoutRequest
	{
		/// <summary>
		/// Agent
		/// </summary>
		private readonly BLAgentInfo agent = null;

		/// <summary>
		/// Black list
		/// </summary>
		private readonly bool blackList = false;

		/// <summary>
		/// Leaves agent null and blackList false, so AgentLogin, ContextId and Agent only give
		/// agent data once the transport constructor has run.
		/// </summary>
		protected BLAgentCashout()
		{}

		protected BLAgentCashout(TAgentCashoutRequest transport, IServer server) : base(transport, server)
		{
			// The base constructor has already run by now; the transport's agent part becomes a
			// BLAgentInfo resolved against the same server.
			agent = new BLAgentInfo(transport.agent, server);
			blackList = transport.blackList;
		}

		#region Properties
		/// <summary>
		/// Agent login
		/// </summary>
		[CommonCategory]
		[DisplayText("Agent")]
		public string AgentLogin
		{
			get
			{
				return agent.Login;
			}
		}

		/// <summary>
		/// Cashout ID
		/// </summary>
		[CommonCategory]
		[DisplayText("Cashout ID")]
		public BLBaseGUID CashoutID
		{
			get
			{
				// Shows the inherited Guid of the cashout itself under its own caption, separate
				// from the agent's Guid.
				return Guid;
			}
		}

		/// <summary>
		/// Black list
		/// </summary>
		[CommonCategory]
		[DisplayText("Black list")]
		public bool BlackList
		{
			get
			{
				return blackList;
			}
		}

		/// <summary>
		/// Context ID
		/// </summary>
		public override BLGUID ContextId
		{
			get
			{
				// Gives the agent's Guid, not the cashout's Guid, so anything keyed on ContextId
				// refers to the agent.
				return agent.Guid;
			}
		}

		/// <summary>
		/// Gets agent
		/// </summary>
		public BLAgentInfo Agent
		{
			get
			{
				return agent;
			}
		}

		#endregion

		#region Public methods
		public override string GetCaption()
		{
			return "Cashouts";
		}

		/// <summary>
		/// Each string must match a property name exactly; names such as DateCashout or Amount are
		/// not declared in this class.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[] {
				"AgentLogin",
				"DateCashout",
				"Amount",
				"Status",

				"PendingAmount",
				"PaidAmount",
				"CanceledAmount",

				"CashoutID",

				"Initiator",

				"PlayerRegDate",
				"BlackList",

				"CashoutDetails",
				"PreferredPM",
				"UserComment",
				"AdminComment"
			};
		}
		#endregion
	}
}
