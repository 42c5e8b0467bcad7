/*
 * Boost pool variant of the player poker hand report. The base class builds it from a player
 * history hand, and this class only adds a fixed column order.
 */
using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    /// <summary>
    ///     Poker boost pool hand report
    /// </summary>
    [ClassVersion("1.1")]
    [SuppressMessage("ReSharper", "UnusedMember.Local")]
    internal class PlayerBoostPokerHandReport : BLPlayerPokerHand
    {
        /// <summary>
        /// Passes the player history hand straight to the base class; nothing here is specific to
        /// boost.
        /// </summary>
        protected PlayerBoostPokerHandReport(TPlayerHistoryHand playerHistoryHand, IServer server) : base(
            playerHistoryHand, server)
        {
        }

        /// <summary>
        /// A parameterless constructor for code that creates the report without transport data.
        /// </summary>
        protected PlayerBoostPokerHandReport()
        {
        }

        /// <summary>
        /// Returns the property names in display order, starting with dates and player identity,
        /// then table data, hand data, money columns and comp points last.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "StartDate",
                "FinishDate",
                "Face",
                "ShortId",
                "PlayerLoginLink",
                "PlayerNickname",
                "GameCaption",
                "Stakes",
                "TableName",
                "Currency",
                "Seats",
                "Attributes",
                "IconHandNumber",
                "Players",
                "Pot",
                "BoardCards",
                "PlayerPosition",
                "InitialStack",
                "Net",
                "PocketCards",
                "CombinationCards",
                "Bet",
                "Win",
                "AllInCashout",
                "PlayerRake",
                "JackpotFee",
                "CompPoints"
            };
        }
    }
}
