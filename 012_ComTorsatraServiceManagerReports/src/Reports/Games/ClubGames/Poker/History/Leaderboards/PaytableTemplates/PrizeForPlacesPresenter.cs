/*
 * Presenter for prizes by place. A new row continues after the last row's upper bound, and a range
 * whose From is zero is rejected before the base checks run.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates
{
    internal class PrizeForPlacesPresenter : PrizeForRangePresenter
    {
        public PrizeForPlacesPresenter(
            IPrizeForRangeView view,
            IList<PrizeForRangeRecord> records,
            IServer server)
            : base(view, records, server)
        {
        }

        public override void AddRow()
        {
            // With no rows the start is 1; otherwise it is the last To + 1. For example, a last
            // row of 3–5 gives AddRow(6, 6). A null last To gives null through the lifted
            // addition.
            int? from = records.Count <= 0 ? 1 : records.Last().Range.To + 1;
            AddRow(from, from);
        }

        public override bool ValidateRangeValue(object value, int rowHandle)
        {
            if (value is BLIntRangeFilter blIntRangeFilter)
            {
                // A null From compares unequal to 0 here, so that case goes on to the base
                // validation.
                if (blIntRangeFilter.From == 0)
                {
                    RangeValueValidationError = Resources.RANGE_VALUE_VALIDATION_FROM_EQUALS_ZERO;
                    return false;
                }
            }

            return base.ValidateRangeValue(value, rowHandle);
        }
    }
}
