/*
 * Variant of the bonus row that shows the player as plain text instead of a link button.
 * PlayerName is derived from PlayerLogin after the base constructor has filled it, and it takes
 * PlayerLogin's place in the column order.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards {
    using BaseUI;
    using BizLogic;
    using Common;
    using TransportLayer;

    [ClassVersion("1.5")]
    class BLPromoBonusForPlayer : BLPromoBonus {
        /// <summary>
        /// Serialization mode only
        /// </summary>
        protected BLPromoBonusForPlayer() { }

        protected BLPromoBonusForPlayer(TPromoBonus transport, IServer server) : base(transport, server) {
            // Uses the link's string form, or an empty string when the base found no player.
            PlayerName = PlayerLogin != null ? PlayerLogin.ToString() : string.Empty;
        }

        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerName { get; }

        /// <summary>
        /// Same as the base order, except that PlayerName stands where PlayerLogin was.
        /// </summary>
        public override string[] GetOrderProperties() {
            return new[] {
                "Face",
                "BonusId",
                "ShortId",
                "PlayerName",
                "Affiliate",
                "CreationDate",
                "LastChangeDate",
                "PromoUsage",
                "BonusType",
                "Reward",
                "LockedBonusSettings",
                "ReleaseStats",
                "ExpirationDate",
                "Status",
                "Comment"
            };
        }
    }
}
