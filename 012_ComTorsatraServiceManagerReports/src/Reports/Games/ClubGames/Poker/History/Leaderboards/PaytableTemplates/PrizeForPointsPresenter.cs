/*
 * Presenter for prizes by points. Each new row starts one point above the previous row, and an
 * open-ended previous row is closed first.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates
{
    internal class PrizeForPointsPresenter : PrizeForRangePresenter
    {
        public PrizeForPointsPresenter(
            IPrizeForRangeView view,
            IList<PrizeForRangeRecord> records,
            IServer server)
            : base(view, records, server)
        {
        }

        public override void AddRow()
        {
            int? from;

            if (records.Count > 0)
            {
                BLIntRangeFilter lastFilter = records.Last().Range;
                if (!lastFilter.To.HasValue)
                {
                    // Closes an open last range at its own From so the next start is defined. For
                    // example, From 10 with To null becomes 10–10 and the new row starts at 11.
                    // This changes the existing record.
                    lastFilter.To = lastFilter.From;
                }
                from = lastFilter.To + 1;
            }
            else
            {
                from = 0;
            }

            // With no rows the first start is 0, and the second argument is always 0 here.
            AddRow(from, 0);
        }
    }
}
