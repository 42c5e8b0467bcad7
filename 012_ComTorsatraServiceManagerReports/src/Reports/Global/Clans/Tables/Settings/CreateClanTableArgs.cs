/*
 * Carries the settings of a new clan table from the dialog through ClanTableService.CreateTable to
 * the transport converter.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.Settings
{
    internal class CreateClanTableArgs
    {
        public decimal? Ante { get; set; }
        public BuyIn BuyIn { get; set; }
        /// <summary>
        /// ClanTableService.CreateTable sets this from the clan, as it does GameId and LimitId from
        /// the chosen game, replacing any value the caller set.
        /// </summary>
        public BLBaseGUID ClanId { get; set; }
        /// <summary>
        /// The transport converter sends this as expirationHours.
        /// </summary>
        public decimal Expiration { get; set; }
        public BLBaseGUID GameId { get; set; }
        public GameSpeed GameSpeed { get; set; }
        public BLBaseGUID LimitId { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public BLBaseGUID RakeStructureId { get; set; }
        public int Seats { get; set; }
        public Reports.Games.ClubGames.Poker.Common.StakesAnte.PokerStakes Stakes
        {
            get; set;
        }
        public BLBaseGUID UserAccessRuleId { get; set; }
    }
}
