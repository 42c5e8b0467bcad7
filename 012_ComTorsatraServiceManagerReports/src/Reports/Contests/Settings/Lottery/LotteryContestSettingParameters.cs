/*
 * Holds lottery contest settings: fixed eligibility values set by the constructor, mutable ticket
 * options, a points table and points multipliers. Both lists are private and are replaced
 * wholesale through their Set methods, which clear the list and then copy in the given items.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Lottery
{
    class LotteryContestSettingParameters : ContestSettingParameters
    {
        private readonly List<LotteryPointsTableRow> pointsTable;
        private readonly List<PointsMultipliers> pointsMultipliers;
        private string ticketNumberPrefix;

        public LotteryContestSettingParameters(bool minThreeActivePlayers, decimal minRake, IReadOnlyList<LotteryPointsTableRow> pointsTable, int dayOfTheWeekToDraw)
        {
            MinThreeActivePlayers = minThreeActivePlayers;
            MinRake = minRake;
            // Copies the input, so later changes to the caller's list do not affect this table.
            this.pointsTable = new List<LotteryPointsTableRow>(pointsTable);
            SetPointsTable(pointsTable);
            pointsMultipliers = new List<PointsMultipliers>();
            DayOfTheWeekToDraw = dayOfTheWeekToDraw;
        }

        public bool MinThreeActivePlayers { get; }

        public decimal MinRake { get; }

        /// <summary>
        /// Returns a read-only wrapper over the live list, so it reflects later
        /// SetPointsMultipliers calls.
        /// </summary>
        public IReadOnlyList<PointsMultipliers> PointsMultipliers => pointsMultipliers.AsReadOnly();

        public int DayOfTheWeekToDraw { get; }

        public bool ParticipantsShouldBeTrusted { get; set; }

        public string TicketNumberPrefix
        {
            get => ticketNumberPrefix;
            // Null or empty is stored as null; anything else is upper-cased using the current
            // culture, so "ab" becomes "AB".
            set => ticketNumberPrefix = string.IsNullOrEmpty(value) ? null : value.ToUpper();
        }

        public IReadOnlyList<LotteryPointsTableRow> PointsTable => pointsTable;

        public int MinHoleCardsUsed { get; set; }

        public int MaxTicketsLimit { get; set; }

        /// <summary>
        /// The table is cleared before copying, so a null argument makes AddRange throw and leaves
        /// the table empty.
        /// </summary>
        public void SetPointsTable(IReadOnlyList<LotteryPointsTableRow> pointsTable)
        {
            this.pointsTable.Clear();
            this.pointsTable.AddRange(pointsTable);
        }

        public void SetPointsMultipliers(IReadOnlyList<PointsMultipliers> pointsMultipliers)
        {
            this.pointsMultipliers.Clear();
            this.pointsMultipliers.AddRange(pointsMultipliers);
        }
    }
}
