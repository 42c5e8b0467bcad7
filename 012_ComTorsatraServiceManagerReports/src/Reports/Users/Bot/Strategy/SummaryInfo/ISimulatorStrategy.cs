/*
 * Exposes a simulator strategy's status and type as two read-only selectors.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo
{
    interface ISimulatorStrategy
    {
        TypesSelector Status { get; }
        TypesSelector StrategyType { get; }
    }
}
