/*
 * Holds one row of the revenue-summary report: an agent, group and subgroup names, and a revenue
 * amount, all taken once from a TAgentRevenueSummary transport object. Rows are grouped by
 * GroupName, and Revenue is formatted into each group's summary text.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Statistics.RevenueSummary
{
	/// <summary> 
	/// BL class that represents an agentRevenue Summary object
	/// </summary> 
	/// <remarks> 
	///  Inherits from BLReportBase 
	/// </remarks> 	
	[Serializable]
	[ClassVersion("1.2")]
	class BLAgentRevenueSummary: BLReportBase
	{
		#region Serializable data members

		private readonly BLAgentInfo agent; 
		private readonly String groupName; 
		private readonly Money revenue; 
		private readonly String subGroupName;
		#endregion Serializable data members
			
		#region Constructors & Cloning

		protected BLAgentRevenueSummary(TransportLayer.TAgentRevenueSummary transport,
											IServer server)
		: base(transport, server)
		{
			#region Assign transport object data members
			// Revenue is read from the transport's total field, not from a field named revenue.
			agent = TLConverter.GetAgentInfo(transport.agent, server);
			groupName = transport.groupName;
			revenue = TLConverter.GetMoney(transport.total);
			subGroupName = transport.subGroupName;
			#endregion Assign transport object data members
		}

		/// <summary>
		/// Leaves every field at its default value.
		/// </summary>
		protected BLAgentRevenueSummary()
		{
		}
		#endregion Constructors & Cloning

		#region Properties

		#region Access to serializable data members
		 
		[CommonCategory]
		[DisplayText("Agent")]
		public String AgentName
		{
			get 
			{
				// A null agent gives an empty name instead of throwing.
				return agent == null ? String.Empty : agent.Login; 
			}
		}
		 
		[CommonCategory]
		[DisplayText("Group")]
		[GroupBy(0)]
		public String GroupName
		{
			get { return groupName; }
		}
		 
		[CommonCategory]
		[DisplayText("Revenue")]
		[SummaryGroupFormat(" ,Revenue: {0}")]
		public Money Revenue
		{
			get { return revenue; }
		}
		 
		[CommonCategory]
		[DisplayText("Subgroup")]
		public String SubGroupName
		{
			get { return subGroupName; }
		}
		#endregion Access to serializable data members
		#endregion Properties

		#region Public
		public override String GetCaption()
		{
			return "Revenue Summary";
		}			

		public override string[] GetOrderProperties()
		{
			// Names must match the property names exactly; SubGroupName follows GroupName, and
			// Revenue comes last.
			return new String[] {"AgentName", "GroupName", "SubGroupName", "Revenue"};
		}
		#endregion
	} 
}
