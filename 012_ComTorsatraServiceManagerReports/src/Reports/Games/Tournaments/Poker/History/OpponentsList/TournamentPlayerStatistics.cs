// ReSharper disable InconsistentNaming

using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
    /// <summary>
    /// Statistics of one player in one scope; the report creates four of these through
    /// TournamentPlayerStatisticsTransportConverter, for the player and the opponent, together and
    /// apart.
    /// </summary>
    class TournamentPlayerStatistics
    {
        public Money AvgBuyIn         { get; set; }
        public Money Contribution     { get; set; }
        public IReadOnlyList<OpponentFavoriteGame>
                     FavoriteGames    { get; set; }
        public Money Fee              { get; set; }
        /// <summary>
        /// Nullable; readers use GetValueOrDefault, so null counts as zero games and triggers the
        /// low-games gray.
        /// </summary>
        public long? GamesNumber      { get; set; }
        public decimal Itm            { get; set; }
        public long? ItmNumber        { get; set; }
        public Money Net              { get; set; }
        public BLPlayerNotes Notes    { get; set; }
        public Money Prize            { get; set; }
        /// <summary>
        /// Held in percent units; the report subtracts the apart value from the together value to
        /// get percentage-point differences.
        /// </summary>
        public decimal Roi            { get; set; }
        
    }
}
