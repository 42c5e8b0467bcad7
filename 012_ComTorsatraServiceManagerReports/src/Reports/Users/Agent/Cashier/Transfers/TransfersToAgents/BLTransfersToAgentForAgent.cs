/*
 * Builds one read-only report row for a transfer between a referring agent and a referred agent.
 * The constructor converts all transport fields into private readonly fields. Each column getter
 * then either reads one of them or wraps it in an explorer link. Agent stays available to
 * subclasses, which add their own links and columns on top of this layout.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents
{
	[Serializable, ClassVersion("1.5")]
	internal class BLTransfersToAgentForAgent : BLReportBase
	{
		private readonly DateTime date;
		private readonly BLUser initiator;
		private readonly BLAgentInfo agent;
		private readonly BLAgentInfo refAgent;
		private readonly TypesSelector direction;
		private readonly Money amount;
		private readonly string comment;

		protected BLTransfersToAgentForAgent(TAgentToAgentTransfer obj, IServer server)
			: base(obj, server)
		{
			initiator = TLConverter.GetUser(obj.initiator, server);
			date = TLConverter.GetDateTime(obj.date);
			// Both agent objects are built directly with BLAgentInfo rather than through
			// TLConverter. The agent is shown as the referrer and refAgent as the referred agent.
			agent = new BLAgentInfo(obj.agent, server);
			refAgent = new BLAgentInfo(obj.refAgent, server);
			direction = TLConverter.GetTypesSelector("DYID_TRANSFER_DIRECTION_TYPES", server, obj.direction);
			amount = TLConverter.GetMoney(obj.amount, false);
			comment = obj.comment;
		}

		protected BLTransfersToAgentForAgent()
		{
		}

		[CommonCategory, DisplayText("Date"), DisplayFormatString("G")]
		public DateTime Date
		{
			get
			{
				return date;
			}
		}

		[CommonCategory, DisplayText("Initiator"), ShowLinkButton(false)]
		public UserExplorerLink InitiatorLogin
		{
			get
			{
				// A transfer without an initiator returns null here rather than a link.
				if (initiator == null)
				{
					return null;
				}
				return new UserExplorerLink(initiator, true);
			}
		}

		[CommonCategory, DisplayText("Referred agent"), ShowLinkButton(false)]
		public AgentExplorerLink RefAgentLogin
		{
			get
			{
				return new AgentExplorerLink(refAgent);
			}
		}

		[CommonCategory, DisplayText("Referrer")]
		public string AgentLogin
		{
			get
			{
				return agent.Login;
			}
		}

		[CommonCategory, DisplayText("Type")]
		public TypesSelector TransfersType
		{
			get
			{
				return direction;
			}
		}

		[CommonCategory, DisplayText("Amount"), EditMaskString(EditMaskKeys.Money)]
		public Money Amount
		{
			get
			{
				return amount;
			}
		}

		[CommonCategory, DisplayText("Comment")]
		public string Comment
		{
			get
			{
				return comment;
			}
		}

		protected BLAgentInfo Agent => agent;

        public override string GetCaption() => "Transfers to Agents";

        /// <summary>
        /// Names the RefAgentLogin property; BLTransfersToAgent overrides it with AgentLogin.
        /// </summary>
        public override string DefaultExplorer => "RefAgentLogin";
		public override string[] GetOrderProperties()
		{
			// Entries are property names, so renaming a property requires updating this list;
			// subclasses return their own list.
			return new[] { "InitiatorLogin", "Date", "AgentLogin", "RefAgentLogin", "TransfersType", "Amount", "Comment" };
		}
    }
}
