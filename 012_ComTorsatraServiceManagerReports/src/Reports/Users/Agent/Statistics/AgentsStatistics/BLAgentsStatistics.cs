/*
 * Holds one agent-statistics report row: counts of agents and referrals plus several revenue
 * amounts, all read once from a TAgentStatistics transport object and exposed as read-only display
 * properties. Every revenue amount passes through TLConverter.GetMoney. GetCaption gives the
 * report title and GetOrderProperties the display order, where the empty Splitter properties
 * separate the groups of figures.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Statistics.AgentsStatistics
{
	[ClassVersion("1.4")]
	class BLAgentsStatistics : BLReportBase
	{
		/// <summary>
		/// The three counts are stored as the transport gives them, while the revenue fields below
		/// are converted to Money in the constructor.
		/// </summary>
		private readonly long agentsCount; 		
		private readonly long referredAgents; 		
		private readonly long referredPlayers; 			
		//version 1.1
		private readonly Money revenueAdjustments; 			
		private readonly Money revenueFromAgents; 		
		private readonly Money revenueFromPlayerChargebacks; 		
		private readonly Money revenueFromPlayers; 	
		private readonly Money totalRevenue;
		//version 1.2
		private readonly Money revenueFromPlayersDeposits;
		//version 1.3
		private readonly Money revenueFromPlayersDepositsChargebacks;
		#region Constructors & Cloning

		/// <summary>
		/// Each field is assigned independently from the transport object, so the order of these
		/// assignments does not matter.
		/// </summary>
		protected BLAgentsStatistics(TransportLayer.TAgentStatistics obj,
			IServer server) : base(obj, server)
		{
			this.agentsCount = obj.agentsCount;
			this.referredPlayers = obj.referredPlayers;
			this.referredAgents = obj.referredAgents;
			this.revenueFromPlayers = TLConverter.GetMoney(obj.revenueFromPlayers);
			this.revenueFromAgents = TLConverter.GetMoney(obj.revenueFromAgents);
			this.revenueFromPlayerChargebacks = TLConverter.GetMoney(obj.revenueFromPlayerChargebacks);
			this.totalRevenue = TLConverter.GetMoney(obj.totalRevenue);
			this.revenueAdjustments = TLConverter.GetMoney(obj.revenueAdjustments);
			this.revenueFromPlayersDeposits = TLConverter.GetMoney(obj.revenueFromPlayersDeposits);
			this.revenueFromPlayersDepositsChargebacks = TLConverter.GetMoney(obj.revenueFromPlayersDepositsChargebacks);
		}

		/// <summary>
		/// Leaves every field at its default value.
		/// </summary>
		protected BLAgentsStatistics()
		{
		}
		#endregion

		#region Properties
		#region Splitter
		/// <summary>
		/// Each Splitter returns an empty string and carries SplitterField, and GetOrderProperties
		/// names them between groups of figures.
		/// </summary>
		[SplitterField]
		public string Splitter { get { return String.Empty; } }
			 
		[SplitterField]
		public string Splitter1 { get { return String.Empty; } }
			 
		[SplitterField]
		public string Splitter2 { get { return String.Empty; } }
			 
		[SplitterField]
		public string Splitter3 { get { return String.Empty; } }
		#endregion
		

		[CommonCategory]
		[DisplayText("Total number of agents")]
		public long AgentsCount
		{
			get { return agentsCount; }
		}
			
	
		[CommonCategory]
		[DisplayText("Referred players")]
		public long ReferredPlayers
		{
			get { return referredPlayers; }
		}
			
	
		[CommonCategory]
		[DisplayText("Referred agents")]
		public long ReferredAgents
		{
			get { return referredAgents; }
		}			

		/// <summary>
		/// Named TotalRevenue but labelled "Net revenue"; the value is read directly from the
		/// transport's totalRevenue and is not summed from the other amounts in this class.
		/// </summary>
		[CommonCategory]
		[DisplayText("Net revenue")]
		public Money TotalRevenue
		{
			get { return totalRevenue; }
		}
			
		//version 1.1
		[CommonCategory]
		[DisplayText("Revenue adjustments")]
		public Money RevenueAdjustments
		{
			get { return revenueAdjustments; }
		}			
		 
		[CommonCategory]
		[DisplayText("Revenue from agents")]
		public Money RevenueFromAgents
		{
			get { return revenueFromAgents; }
		}			
		 
		/// <summary>
		/// Shares its label with RevenueFromPlayersDepositsChargebacks; GetOrderProperties places
		/// each one directly after the amount it qualifies, and that placement gives the shared
		/// label its meaning.
		/// </summary>
		[CommonCategory]
		[DisplayText(" - Including chargebacks")]
		public Money RevenueFromPlayerChargebacks
		{
			get { return revenueFromPlayerChargebacks; }
		}
		//version 1.2
		[CommonCategory]
		[DisplayText("Revenue from players deposits")]
		[Feature(FeatureKeys.PPA_PROGRAM)]
		public Money RevenueFromPlayersDeposits
		{
			get { return revenueFromPlayersDeposits; }
		}
		//version 1.3
		[CommonCategory]
		[DisplayText(" - Including chargebacks")]
		[Feature(FeatureKeys.PPA_PROGRAM)]
		public Money RevenueFromPlayersDepositsChargebacks
		{
			get { return revenueFromPlayersDepositsChargebacks; }
		}
		[CommonCategory]
		[DisplayText("Revenue from players games")]
		public Money RevenueFromPlayers
		{
			get { return revenueFromPlayers; }
		}
		#endregion

		#region Public
		public override String GetCaption()
		{
			return "Agent Statistics";
		}

		/// <summary>
		/// Each string must match a property name exactly. The order is three counts, Splitter,
		/// deposit revenue and its chargebacks, game revenue and its chargebacks, Splitter1, agent
		/// revenue, Splitter2, adjustments, Splitter3, then net revenue.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new String[]{
						"AgentsCount"
						, "ReferredPlayers"
						, "ReferredAgents"
						, "Splitter" //separetor
						, "RevenueFromPlayersDeposits"
						, "RevenueFromPlayersDepositsChargebacks"
						, "RevenueFromPlayers"
						, "RevenueFromPlayerChargebacks"						
						, "Splitter1" //separetor
						, "RevenueFromAgents"
						, "Splitter2" //separetor
						, "RevenueAdjustments"							
						, "Splitter3" //separetor
						, "TotalRevenue"
						};
		}
		#endregion
	} 
}
