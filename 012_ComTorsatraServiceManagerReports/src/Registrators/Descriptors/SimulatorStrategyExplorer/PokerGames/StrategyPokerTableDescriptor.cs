/*
 * Describes the poker tables history report in the simulator strategy explorer. Each override
 * returns a fixed value: the title, BLContextFilteredViewList as the list type, a MethodIdCM
 * loading id, BLStrategyPokerTable rows with a BLStrategyPokerTableFilter filter, and a permission
 * entry. Its report tree holds one child, BotPokerHandDescriptor.
 */
using System;

using Com.Torsatra.ServiceManager.Reports.Reports.Common.Lists;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer.PokerGames
{
	public class StrategyPokerTableDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get { return "Poker tables history"; }
		}

		public override Type ListType
		{
			get { return typeof (BLContextFilteredViewList); }
		}

		public override MethodId LoadingMethodId
		{
			get { return MethodIdCM.GET_BOT_STRATEGY_POKER_SESSION_HISTORY; }
		}

		public override Type TargetObjectType
		{
			get { return typeof (BLStrategyPokerTable); }
		}

		public override Type FilterReportType
		{
			get { return typeof (BLStrategyPokerTableFilter); }
		}

		public override PermissionsInfo PermissionsInfo
		{
			// A new PermissionsInfo is built on every read, so two reads never return the same
			// object.
			get { return new PermissionsInfo("Simulator strategy poker tables history (Strategy Explorer)"); }
		}

		public override System.Collections.Generic.ICollection<ITreeConfigReportItem> ReportTree
		{
			// A new one-element array is built on each read, so a caller that changes the array it
			// got does not change later results.
			get { return new ITreeConfigReportItem[] { new BotPokerHandDescriptor() }; }
		}
	}
}
