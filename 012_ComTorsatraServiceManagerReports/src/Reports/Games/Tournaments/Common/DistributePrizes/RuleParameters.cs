/*
 * Holds the result of a rule parameters calculation, which is a memo text.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes
{
    internal class RuleParameters
    {
        public RuleParameters(BLTextSources memoText)
        {
            MemoText = memoText;
        }

        public BLTextSources MemoText { get; }
    }
}
