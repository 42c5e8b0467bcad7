/*
 * Holds an editable cash-by-place payout grid: players-count ranges form the columns, place ranges
 * form the rows, and PercentRows holds one percent list per column, indexed by place row. The grid
 * is built with defaults, read from a TFloatPayoutStructure, or copied from another table, and
 * CreatePayoutStructureTransport writes it back in the same three-array shape. The insert, add,
 * remove and set methods keep the ranges contiguous, so each range starts at the previous range's
 * To plus 1, and they keep every column's list as long as PlacesIndices. GetSum and Verify check
 * that each column pays out exactly 100 percent.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    internal class BLFloatPayoutTable : BLBasePayoutTable
    {
        #region Members

        public BLFloatPayoutTable(IServer server)
            : base(server)
        {
            // Default columns are 2-4 players and 5 or more players; a To of -1 marks the
            // open-ended last range, which the set and insert checks let through.
            PlayersCountIndices = new List<BaseRange<int>>
            {
                new BLIntRangeFilter(2, 4, true),
                new BLIntRangeFilter(5, -1, true)
            };

            PlacesIndices = new List<BaseRange<int>>
            {
                new BLIntRangeFilter(1, 1, true),
                new BLIntRangeFilter(2, 2, true)
            };

            PercentRows = new List<BLPayoutPercentsColumn>();
            for (var i = 0; i < PlayersCountIndices.Count; ++i)
            {
                PercentRows.Add(new BLPayoutPercentsColumn(PlacesIndices.Count));
            }

            // This literal is laid out [place, column], the transpose of PercentRows, hence
            // percents[j, i]: 2-4 players pay 100/0 and 5 or more pay 70/30.
            decimal[,] percents =
            {
                { MAX_PERCENT, 70 },
                { decimal.Zero, 30 }
            };
            for (var i = 0; i < PlayersCountIndices.Count; ++i)
            {
                var item = PercentRows[i].Percents;
                for (var j = 0; j < item.Count; ++j)
                {
                    item[j] = percents[j, i];
                }
            }
        }

        protected BLFloatPayoutTable(TFloatPayoutStructure obj, IServer server)
            : base(obj, server)
        {
            PercentRows = new List<BLPayoutPercentsColumn>(obj.percents.Length);

            PlacesIndices = new List<BaseRange<int>>(obj.placesIndices.Length);
            // Each range built from the transport shows -1 as its "and more" end.
            foreach (var transport in obj.placesIndices)
            {
                var range = new BLIntRangeFilter(new BLIntRange(transport));
                range.UseValueAndMoreToStringFormat = true;
                range.AndMoreValue = -1;
                PlacesIndices.Add(range);
            }

            PlayersCountIndices = new List<BaseRange<int>>(obj.playersCountIndices.Length);
            foreach (var transport in obj.playersCountIndices)
            {
                var range = new BLIntRangeFilter(new BLIntRange(transport));
                range.UseValueAndMoreToStringFormat = true;
                range.AndMoreValue = -1;
                PlayersCountIndices.Add(range);
            }

            // Each column is padded with zeros up to the place count, so the grid stays
            // rectangular even when a transport row is short.
            foreach (var transport in obj.percents)
                PercentRows.Add(new BLPayoutPercentsColumn(obj.placesIndices.Length, transport));
        }

        protected BLFloatPayoutTable(BLBasePayoutTable other)
            : base(other) { }

        #endregion

        #region CreateTransport

        /// <summary>
        /// Mirrors the transport constructor: percent columns, place ranges and players-count
        /// ranges are each converted in list order.
        /// </summary>
        protected override TPayoutStructure CreatePayoutStructureTransport()
        {
            var transportRows = new TPayoutPercentsRow[PercentRows.Count];

            for (var i = 0; i < PercentRows.Count; ++i)
            {
                transportRows[i] = PercentRows[i].CreateTransport();
            }

            var placesIndices = new TIntRange[PlacesIndices.Count];
            for (var i = 0; i < PlacesIndices.Count; ++i)
            {
                placesIndices[i] = TLConverter.PrepareInRangeFilter(PlacesIndices[i]);
            }

            var playersCountIndices = new TIntRange[PlayersCountIndices.Count];
            for (var i = 0; i < PlayersCountIndices.Count; ++i)
            {
                playersCountIndices[i] = TLConverter.PrepareInRangeFilter(PlayersCountIndices[i]);
            }

            return new TFloatPayoutStructure
            {
                percents = transportRows, placesIndices = placesIndices, playersCountIndices = playersCountIndices
            };
        }

        #endregion

        #region Object

        public List<BLPayoutPercentsColumn> PercentRows { private set; get; }

        /// <summary>
        /// Gathers place row `row` across every column, so the result has one value per
        /// players-count range.
        /// </summary>
        private BLPayoutTableRow GetRow(int row)
        {
            if (row > PlacesIndices.Count)
                return null;
            var values = new List<decimal>();

            for (var i = 0; i < PlayersCountIndices.Count; ++i)
            {
                values.Add(PercentRows[i].Percents[row]);
            }
            return new BLPayoutTableRow(PlacesIndices[row], values);
        }

        /// <summary>
        /// Flags a positive share below an even split of the column's minimum player count. For
        /// From 3 the threshold is 33.33, so 20 gets color 2, 40 gets black, and 0 or less gets
        /// color 3.
        /// </summary>
        public Color GetCellColor(int column, int row)
        {
            var value = PercentRows[column].Percents[row];
            Color cellColor;

            var fromClause = ((BLIntRangeFilter)PlayersCountIndices[column]).From ?? default(int);
            var minPer = decimal.Round(100M / fromClause, 2);
            if (value > 0 && value < minPer)
            {
                cellColor = UserColors.getColorById(2);
            }
            else if (value > 0) // return black normal text
            {
                cellColor = Color.Black;
            }
            else //return color gray for zero values
            {
                cellColor = UserColors.getColorById(3);
            }
            return cellColor;
        }

        /// <summary>
        /// Black only when the weighted column sum is exactly MAX_PERCENT.
        /// </summary>
        public Color GetSumColor(int colNumber)
        {
            return GetSum(colNumber) == MAX_PERCENT
                ? Color.Black
                : UserColors.getColorById(2);
        }

        public List<BLPayoutTableRow> Rows
        {
            get
            {
                return PlacesIndices.Select((t, i) => GetRow(i)).ToList();
            }
        }

        /// <summary>
        /// Chains the three ranges so each starts right after the previous one ends. With prev 1-3,
        /// cur To 5 and next 6-10, the result is cur 4-5 and next 6-10.
        /// </summary>
        private static void UpdateRanges(BaseRange<int> prev, BaseRange<int> cur,
            BaseRange<int> next)
        {
            cur.From = prev.To != null ? prev.To + 1 : null;
            next.From = cur.To != null ? cur.To + 1 : null;
        }

        private void UpdateColumnsRanges(int pos)
        {
            if (pos == 0 && PlayersCountIndices.Count > 1)
            {
                // The new first range takes over the old first start.
                PlayersCountIndices[0].From = PlayersCountIndices[1].From;
                // With an old first range of 2-4 and a new first range of To 3, the ranges become
                // 2-3 and 4-4.
                PlayersCountIndices[1].From = PlayersCountIndices[0].To != null ? PlayersCountIndices[0].To + 1 : null;
                return;
            }
            if (pos == 0 || pos > PlayersCountIndices.Count - 1) return;

            UpdateRanges(PlayersCountIndices[pos - 1], PlayersCountIndices[pos], PlayersCountIndices[pos + 1]);
        }

        private void UpdateRowsRanges(int pos)
        {
            if (pos == 0 && PlacesIndices.Count > 1)
            {
                // The new first range takes over the old first start.
                PlacesIndices[0].From = PlacesIndices[1].From;
                PlacesIndices[1].From = PlacesIndices[0].To != null ? PlacesIndices[0].To + 1 : null;
                return;
            }
            if (pos == 0 || pos >= PlacesIndices.Count - 1) return;

            UpdateRanges(PlacesIndices[pos - 1], PlacesIndices[pos], PlacesIndices[pos + 1]);
        }

        /// <summary>
        /// Lets the following range absorb the removed one. Removing 3-4 between 1-2 and 5-8 leaves
        /// 1-2 and 3-8.
        /// </summary>
        private static void UpdateRangesOnDelete(BaseRange<int> cur, BaseRange<int> next)
        {
            next.From = cur.From;
        }

        private void UpdateColumnsRangesOnDelete(int pos)
        {
            UpdateRangesOnDelete(PlayersCountIndices[pos], PlayersCountIndices[pos + 1]);
        }

        private void UpdateRowsRangesOnDelete(int pos)
        {
            UpdateRangesOnDelete(PlacesIndices[pos], PlacesIndices[pos + 1]);
        }

        /// <summary>
        /// The new end must not fall below the range's own start and must stay below the next
        /// range's end. The next range then starts right after it: with 1-3 and 4-6, setting pos 0
        /// to 4 gives 1-4 and 5-6, while 6 is rejected.
        /// </summary>
        public void SetPlacesIndiceValue(int pos, int to)
        {
            var cur = PlacesIndices[pos];

            if (to < cur.From)
            {
                MessageHelper.ShowErrorMessage(Resources.RANGE_CONDITIONS_FROM_VALUE);
                return;
            }

            if (PlacesIndices.Count > 1 && pos < PlacesIndices.Count - 1)
            {
                var next = PlacesIndices[pos + 1];

                if (to >= next.To)
                {
                    MessageHelper.ShowErrorMessage(Resources.RANGE_CONDITIONS_TO_VALUE);
                    return;
                }

                next.From = to + 1;
            }

            cur.To = to;
        }

        /// <summary>
        /// True only when the whole place range lies at or below the column's minimum player count.
        /// For the 2-4 column, places 1-1 and 2-2 are editable and 3-4 is not.
        /// </summary>
        public bool EnableEdit(int column, int row)
        {
            var currentRow = PlacesIndices[row];
            var currentColumn = PlayersCountIndices[column];
            return currentRow.From <= currentColumn.From && currentRow.To <= currentColumn.From;
        }
        public void SetPlayersCountIndiceValue(int pos, int to)
        {
            var cur = PlayersCountIndices[pos];

            if (to < cur.From)
            {
                MessageHelper.ShowErrorMessage(Resources.RANGE_CONDITIONS_FROM_VALUE);
                return;
            }

            if (PlayersCountIndices.Count > 1 && pos < PlayersCountIndices.Count - 1)
            {
                var next = PlayersCountIndices[pos + 1];

                // If the next range is open-ended (To -1), the end check is skipped, because -1 is
                // below any new end.
                if (to >= next.To)
                {
                    if (next.To != -1)
                    {
                        MessageHelper.ShowErrorMessage(Resources.RANGE_CONDITIONS_TO_VALUE);
                        return;
                    }
                }

                next.From = to + 1;
            }

            cur.To = to;
        }
        #endregion

        /// <summary>
        /// Replaces the target's lists with new ones: percent lists are copied and ranges are
        /// cloned one by one. The cast throws if obj is not a BLFloatPayoutTable.
        /// </summary>
        public override void CopyContentTo(BLBasePayoutTable obj)
        {
            var other = (BLFloatPayoutTable)obj;

            other.PercentRows = new List<BLPayoutPercentsColumn>(PercentRows.Count);
            foreach (var c in PercentRows)
            {
                other.PercentRows.Add(new BLPayoutPercentsColumn(c));
            }

            other.PlacesIndices = new List<BaseRange<int>>(PlacesIndices.Count);
            foreach (var r in PlacesIndices)
            {
                other.PlacesIndices.Add((BaseRange<int>)r.Clone());
            }

            other.PlayersCountIndices = new List<BaseRange<int>>(PlayersCountIndices.Count);
            foreach (var r in PlayersCountIndices)
            {
                other.PlayersCountIndices.Add((BaseRange<int>)r.Clone());
            }
        }

        /// <summary>
        /// Splits the column at pos at `to`, which must lie strictly inside it or may be any larger
        /// value when its To is -1. With 2-4 and 5-(-1), InsertColumn(1, 7) gives 2-4, 5-7 and
        /// 8-(-1), and the new 5-7 column is all zeros.
        /// </summary>
        public BaseRange<int> InsertColumn(int pos, int to)
        {
            if (pos >= PlayersCountIndices.Count) return null;

            var curRng = PlayersCountIndices[pos];

            if (to <= curRng.From)
            {
                MessageHelper.ShowErrorMessage(Resources.INSERT_RANGE_CONDITIONS_FROM_VALUE);
                return null;
            }

            // An open-ended range (-1) accepts any end above its start.
            if (to >= curRng.To && curRng.To != -1)
            {
                MessageHelper.ShowErrorMessage(Resources.INSERT_RANGE_CONDITIONS_TO_VALUE);
                return null;
            }

            BaseRange<int> newRng = new BLIntRangeFilter
            {
                To = to
            };

            // The range and its percent column must be inserted at the same index before
            // UpdateColumnsRanges renumbers the neighbours.
            PlayersCountIndices.Insert(pos, newRng);
            PercentRows.Insert(pos, new BLPayoutPercentsColumn(PlacesIndices.Count));
            UpdateColumnsRanges(pos);

            return newRng;
        }

        /// <summary>
        /// Same split as InsertColumn but for place rows, with no open-ended exception. Every
        /// column gets a zero at pos so the lists stay aligned with PlacesIndices.
        /// </summary>
        public BaseRange<int> InsertRow(int pos, int to)
        {
            if (pos >= PlacesIndices.Count) return null;

            var curRng = PlacesIndices[pos];

            if (to <= curRng.From)
            {
                MessageHelper.ShowErrorMessage(Resources.INSERT_RANGE_CONDITIONS_FROM_VALUE);
                return null;
            }

            if (to >= curRng.To)
            {
                MessageHelper.ShowErrorMessage(Resources.INSERT_RANGE_CONDITIONS_TO_VALUE);
                return null;
            }

            BaseRange<int> newRng = new BLIntRangeFilter
            {
                To = to
            };

            PlacesIndices.Insert(pos, newRng);

            foreach (var percentRow in PercentRows)
            {
                percentRow.Percents.Insert(pos, decimal.Zero);
            }

            UpdateRowsRanges(pos);

            return newRng;
        }

        /// <summary>
        /// Appends a two-place range after the last one: last 2-2 gives a new row 3-4. Every column
        /// gets a zero share for it.
        /// </summary>
        public BaseRange<int> AddRow(int to)
        {
            if (PlacesIndices.Count == 0) return null;

            var curRng = PlacesIndices[PlacesIndices.Count - 1];

            BaseRange<int> newRng = new BLIntRangeFilter
            {
                UseValueAndMoreToStringFormat = true,
                From = curRng.To != null ? curRng.To + 1 : null
            };

            newRng.To = newRng.From != null ? newRng.From + 1 : null;

            PlacesIndices.Add(newRng);

            foreach (var percentRow in PercentRows)
            {
                percentRow.Percents.Add(decimal.Zero);
            }

            return newRng;
        }

        /// <summary>
        /// Closes the open last range at From plus 1 and opens a new one after it. With last 5-(-1)
        /// the result is 5-6 and 7-(-1).
        /// </summary>
        public BaseRange<int> AddColumn(int to)
        {
            if (PlayersCountIndices.Count == 0) return null;

            var lastRng = PlayersCountIndices[PlayersCountIndices.Count - 1];

            lastRng.To = lastRng.From != null ? lastRng.From + 1 : null;

            BaseRange<int> newRng = new BLIntRangeFilter((lastRng.To ?? default(int)) + 1, -1, true);

            PlayersCountIndices.Add(newRng);

            // The new column is sized PlacesIndices.Count.
            var newPaysPercents = new BLPayoutPercentsColumn(PlacesIndices.Count);
            PercentRows.Add(newPaysPercents);
            return newRng;
        }

        public void RemoveColumn(int pos)
        {
            // The next range must take the start before the removal; a last column has no
            // following range to extend.
            if (pos != PlayersCountIndices.Count - 1)
                UpdateColumnsRangesOnDelete(pos);

            PlayersCountIndices.RemoveAt(pos);

            PercentRows.RemoveAt(pos);
        }

        public void RemoveRow(int pos)
        {
            // Only a non-last row has a following range to take over its start.
            if (pos != PlacesIndices.Count - 1)
                UpdateRowsRangesOnDelete(pos);

            PlacesIndices.RemoveAt(pos);

            // The share for the removed place row goes from every column so the lists stay
            // aligned.
            foreach (var percentRow in PercentRows)
            {
                percentRow.Percents.RemoveAt(pos);
            }
        }

        public List<BaseRange<int>> PlacesIndices { get; private set; }
        public List<BaseRange<int>> PlayersCountIndices { get; private set; }

        /// <summary>
        /// Weights each share by the number of places in its range. For example, 50 at 1-1, 20 at
        /// 2-2 and 10 at 3-5 sum to 50+20+30=100. A column index past the end gives 0.
        /// </summary>
        public decimal GetSum(int column)
        {
            decimal sum = 0;
            if (column < PercentRows.Count)
            {
                for (var j = 0; j < PlacesIndices.Count; ++j)
                {
                    var count = (PlacesIndices[j].To ?? default(int)) - (PlacesIndices[j].From ?? default(int)) + 1;
                    sum += PercentRows[column].Percents[j] * count;
                }
            }
            return sum;
        }

        public override BLBaseGUID StructureTypeId => Constants.PayoutStructureTypes.CashByPlace;

        /// <summary>
        /// Adds to the base results: one message when either axis is empty, and one per column
        /// whose weighted sum is not 100, naming that column's range.
        /// </summary>
        public override ICollection<string> Verify()
        {
            var verifyResults = base.Verify();

            if (PlayersCountIndices.Count == 0 || PlacesIndices.Count == 0) verifyResults.Add(Resources.PAYOUT_TABLE_CANT_BE_EMPTY);

            for (var i = 0; i < PlayersCountIndices.Count; i++)
            {
                if (GetSum(i) != MAX_PERCENT)
                {
                    verifyResults.Add(string.Format(Resources.PAYOUT_TABLE_SUMMARY_IN_COLUMN_CANT_BE + " in column {0}",
                        PlayersCountIndices[i]));
                }
            }

            return verifyResults;
        }

        /// <summary>
        /// The required weighted sum of each column.
        /// </summary>
        private static readonly decimal MAX_PERCENT = 100M;

        /// <summary>
        /// Builds the copy through the protected copy constructor, passing this table to the base.
        /// </summary>
        public BLFloatPayoutTable Clone()
        {
            return new BLFloatPayoutTable(this);
        }
    }
}
