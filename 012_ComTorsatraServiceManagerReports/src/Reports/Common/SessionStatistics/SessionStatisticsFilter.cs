/*
 * Multi-select filter whose groups and options come from the server's cached session statistics
 * filter groups, each group key mapped to the names of its entries. The public constructor loads
 * those categories and calls Init. Create returns an instance from the private constructor, which
 * loads nothing. IsSelectedAll reports false whatever is selected.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics
{
    internal class SessionStatisticsFilter : GroupedMultiSelector<string, string>
    {
        private SessionStatisticsFilter()
        {

        }

        public SessionStatisticsFilter(SelectorParameters parameters)
        {
            IReadOnlyDictionary<string, IReadOnlyList<string>> categories = GetCategories(parameters.Server);
            Init(categories, false);
        }

        public override bool IsSelectedAll()
        {
            return false;
        }

        private static IReadOnlyDictionary<string, IReadOnlyList<string>> GetCategories(IServer server)
        {
            // Builds one list of entry names per group; the percent flag of each entry is not used
            // here.
            return SessionDataCache.Instance[server].SessionStatisticsFilterGroups
                .ToDictionary(
                    pair => pair.Key,
                    pair => (IReadOnlyList<string>)pair.Value.Select(entry => entry.Name).ToList()
                );
        }

        protected override GroupedMultiSelector<string, string> Create()
        {
            return new SessionStatisticsFilter();
        }
    }
}
