/*
 * One report row for a chargeback on a player referred by an agent. The constructor resolves the
 * agent and the player from the TAgentChargeback through the server. It also reads the amount and
 * the date once and keeps them. The display properties build links or read player fields each time
 * they are read. The row's columns follow the order set in GetOrderProperties.
 */
using System;

using System.ComponentModel;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

using SortDirection = System.ComponentModel.ListSortDirection;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Chargebacks
{
	/// <summary>
	/// Info about of the player chargeback in the report
	/// </summary>
	[ClassVersion("1.2")]
	internal class BLAgentChargebackForReferredPlayer : BLReportBase
	{
		#region Protected methods
		/// <summary>
		/// Leaves player and agent null, so AgentAccount, ShortId and PlayerInfo need the transport
		/// constructor to have run.
		/// </summary>
		protected BLAgentChargebackForReferredPlayer()
		{}

		/// <summary>
		/// The base gets the whole chargeback first, then this class fills its own fields from the
		/// same transport.
		/// </summary>
		protected BLAgentChargebackForReferredPlayer(TAgentChargeback chargeback, 
													IServer server) 
			: base(chargeback, server)
		{
			agent = chargeback.agent.GetAgentInfo(server);
			player = chargeback.player.GetPlayer(server);
			// The amount and date are kept in getter-only auto-properties, so they can be set only
			// here.
			ChargebackAmount = TLConverter.GetMoney(chargeback.amount, false);
			ChargebackDate = chargeback.date.GetDateTime();
		}
		#endregion
		
		/// <summary>
		/// Player
		/// </summary>
		private readonly BLPlayer player = null;
		/// <summary>
		/// Agent
		/// </summary>
		private readonly BLAgentInfo agent = null;

		#region Properties
		/// <summary>
		/// Agent account
		/// </summary>
		[CommonCategory]
		[DisplayText("Agent")]
		[ShowLinkButtonAttribute()]
		public AgentExplorerLink AgentAccount
		{
			get
			{
				// Builds a new link object on every read, so two reads give different instances
				// for the same agent.
				return new AgentExplorerLink(agent);
			}
		}
		
		/// <summary>
		/// Chargeback amount
		/// </summary>
		[CommonCategory]
		[DisplayText("Chargeback amount")]
		[EditMaskString(EditMaskKeys.MONEY_COMMON_SQUARE)]
		public Money ChargebackAmount
		{
			get;
		}

		/// <summary>
		/// Date of the chargeback
		/// </summary>
		[CommonCategory]
		[DisplayText("Chargeback date")]
		[DisplayFormatString("G")]
		public DateTime ChargebackDate
		{
			get;
		}
		
		/// <summary>
		/// ShortId
		/// </summary>
		[CommonCategory]
		[DisplayText("Short ID")]
		[Feature(FeatureKeys.SHORT_ID)]
		public ShortId ShortId
		{
			get
			{
				// Shown only where the SHORT_ID feature applies; the value is read straight from
				// the resolved player.
				return player.ShortId;
			}
		}
		
		[CommonCategory]
		[DisplayText("Player")]
		[ShowLinkButton()]
		public PlayerExplorerLink PlayerInfo
		{
			get
			{
				// The link shows the player's IdentifyName as its text.
				return new PlayerExplorerLink(player, player.IdentifyName);
			}
		}
		#endregion

		#region Public methods
		public override string GetCaption()
		{
			return "Player Chargebacks";
		}
		
		/// <summary>
		/// Each string names a property of this class; the report shows the columns in this order.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[] { 
								"AgentAccount",
								"ChargebackAmount",
								"ChargebackDate",
								"ShortId",
								"PlayerInfo",
							};
		}
		#endregion
	}
}
