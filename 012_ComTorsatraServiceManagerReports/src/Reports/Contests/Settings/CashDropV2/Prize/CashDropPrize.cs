/*
 * Abstract base for cash drop prizes. Each subclass fixes its prize type through the constructor,
 * and the type cannot change afterwards.
 */
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize
{
    internal abstract class CashDropPrize
    {
        protected CashDropPrize(CashDropPrizeType prizeType)
        {
            PrizeType = prizeType;
        }

        public CashDropPrizeType PrizeType { get; }
    }
}
