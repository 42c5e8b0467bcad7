/*
 * Builds one report row for an agent-to-agent referral. The constructor reads a transport object,
 * wraps its referred agent in an info object and turns its revenue percent parameters into one
 * multi-line string. Both results are stored once in read-only fields. The display properties then
 * read those fields, or the inherited campaign and balance, and GetOrderProperties sets the column
 * order, which also names properties such as RegDate and Revenue that are not declared in this
 * class.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredAgents
{
	[ClassVersion("1.4")]
	class BLAgentReferredAgent : BLAgentRevenueBase
	{
		readonly BLAgentInfo refAgent;
		readonly string percents;

		protected BLAgentReferredAgent(TAgentRevenueFromAgents transport, IServer server)
			: base(transport, server)
		{
			refAgent = new BLAgentInfo(transport.referredAgent, server);
			percents = PreparePercents(transport.grossRevenuePercents);
		}

		/// <summary>
		/// Leaves refAgent and percents at null.
		/// </summary>
		protected BLAgentReferredAgent()
		{
		}

		/// <summary>
		/// A percent parameter becomes "name: value" in fixed-point form, and a player-group
		/// parameter becomes "name: group1,group2". Other parameter kinds, and group parameters
		/// whose group list is null, are skipped, and a null array gives an empty list. For
		/// example, percent 12.5 on parameter "Slots" gives "Slots: 12.50" in a culture that shows
		/// two decimals with a dot.
		/// </summary>
		static string PreparePercents(TAbstractAffiliateParameter[] grossRevenuePercents)
		{
			var percentInfos = new List<string>();

			if (grossRevenuePercents != null)
			{
				foreach (var grossRevenuePercentParam in grossRevenuePercents)
				{
					var percentParam = grossRevenuePercentParam as TAffiliatePercentParameter;
					if (percentParam != null)
					{
						var percent = TLConverter.GetDecimal(percentParam.percent);
						percentInfos.Add($"{grossRevenuePercentParam.parameter}: {percent:f}");
					}
					else
					{
						var groupParam = grossRevenuePercentParam as TAffiliatePlayerGroupParameter;
						var groups = groupParam?.groupNames;
						if (groups != null)
						{
							var groupNames = string.Join(",", groups.Select(gr => gr.name));
							percentInfos.Add($"{grossRevenuePercentParam.parameter}: {groupNames}");
						}
					}
				}
			}

			return StringUtils.GetMultiLineString(percentInfos);
		}

		[CommonCategory, DisplayText("Agent")]
		public string AgentLogin => campaign.Agent.Login;
		[CommonCategory, DisplayText("Campaign type")]
		public TypesSelector CampaignType => campaign.Type;

		/// <summary>
		/// A new link object wrapping the same refAgent is created on every read.
		/// </summary>
		[CommonCategory, DisplayText("Referred agent"), ShowLinkButton]
		public AgentExplorerLink ReferredAgentLogin => new AgentExplorerLink(refAgent);

		[CommonCategory, DisplayText("Current balance"), EditMaskString(EditMaskKeys.MF)]
		public Money Balance => balance;

		[CommonCategory, DisplayText("Revenue, %"), MemoString]
		public string Percents => percents;

		public BLAgentInfo RefAgent => refAgent;

		public override string GetCaption() => "Referred Agent";

		/// <summary>
		/// Each entry must match a property name, declared here or inherited, and the array order
		/// is the display order.
		/// </summary>
		public override string[] GetOrderProperties() =>
			new[]
			{
				"AgentLogin",
				"CampaignType",
				"RegDate",
				"Status",
				"Initiator",
				"ReferredAgentLogin",
				"Balance",
				"RefDate",
				"Percents",
				"ReferredRevenue",
				"Revenue"
			};
	}
}
