/*
 * Links a simulator strategy to "SimulatorStrategyExplorer", labelled with the strategy name or a
 * given value, and always requests the link.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;

namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
	internal class StrategyExplorerLink : ExplorerLink
	{
		public StrategyExplorerLink(BLGUID guid, IComparable value) : base("SimulatorStrategyExplorer", guid, value)
		{
		}

		public StrategyExplorerLink(BLUniSimulatorStrategy strategy) : this(strategy.Guid, strategy.StrategyName)
		{
		}
	}
}
