/*
 * Base filter for list blocks: adds a list of game names and an integer seat range to the common
 * block filter. Subclasses add their own decimal range.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.List
{
    internal abstract class QuickSeatListBlockFilter : QuickSeatBlockFilter
    {
        private readonly List<string> games;

        protected QuickSeatListBlockFilter()
        {
            games = new List<string>();
            Seats = new Range<int>();
        }

        public IReadOnlyList<string> Games => this.games;

        /// <summary>
        /// Replaces the contents in place, so Games keeps returning the same list object. Null
        /// throws, and an empty list clears it.
        /// </summary>
        public void SetGames(IReadOnlyList<string> games)
        {
            if (games == null)
            {
                throw new ArgumentNullException(nameof(games));
            }

            this.games.Clear();
            this.games.AddRange(games);
        }

        public Range<int> Seats { get; }
    }
}
