/*
 * Turns a transport-layer set of promotion type codes into sixteen read-only BLBaseGUID values,
 * one per promotion type. The constructor is the only place the values are set. It reads each
 * field of the TPromoTypes argument once and wraps it with 0 as the first BLBaseGUID argument, so
 * the object is fixed after construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPromoTypes
    {
        /// <summary>
        /// The argument must not be null, because the first member read would throw
        /// NullReferenceException. Each property gets its own new BLBaseGUID, so two instances
        /// built from the same transport object hold distinct wrapper objects.
        /// </summary>
        public BLPromoTypes(TPromoTypes promoTypes)
        {
            ManualBonus = new BLBaseGUID(0, promoTypes.MANUAL_BONUS);
            DepositBonusForFirstDeposit = new BLBaseGUID(0, promoTypes.DEPOSIT_BONUS_FOR_FIRST_DEPOSIT);
            DepositBonusForNextDeposit = new BLBaseGUID(0, promoTypes.DEPOSIT_BONUS_FOR_NEXT_DEPOSIT);
            // The four P2P transport fields use a lowercase p2P_ prefix, unlike the other fields,
            // while the property names use the usual PascalCase.
            P2PAccumulativeDeposit = new BLBaseGUID(0, promoTypes.p2P_ACCUMULATIVE_DEPOSIT);
            P2PBonusForReferrer = new BLBaseGUID(0, promoTypes.p2P_BONUS_FOR_REFERRER);
            P2PEarnedCp = new BLBaseGUID(0, promoTypes.p2P_EARNED_CP);
            P2PGiveABonus = new BLBaseGUID(0, promoTypes.p2P_GIVE_A_BONUS);
            PromotionalCodeAsStandaloneForExistingPlayer = new BLBaseGUID(0, promoTypes.PROMOTIONAL_CODE_AS_STANDALONE_FOR_EXISTING_PLAYER);
            PromotionalCodeDuringRegistration = new BLBaseGUID(0, promoTypes.PROMOTIONAL_CODE_DURING_REGISTRATION);
            PromotionalCodeTogetherWithDeposit = new BLBaseGUID(0, promoTypes.PROMOTIONAL_CODE_TOGETHER_WITH_DEPOSIT);
            SingleDeposit = new BLBaseGUID(0, promoTypes.SINGLE_DEPOSIT);
            AccumulativeDeposit = new BLBaseGUID(0, promoTypes.ACCUMULATIVE_DEPOSIT);
            ByApi= new BLBaseGUID(0, promoTypes.BY_API);
            ContestFinalPrize = new BLBaseGUID(0, promoTypes.CONTEST_FINAL_PRIZE);
            ContestInstantPrize = new BLBaseGUID(0, promoTypes.CONTEST_INSTANT_PRIZE);
            LevelBenefit = new BLBaseGUID(0, promoTypes.LEVEL_BENEFIT);
        }

        /// <summary>
        /// These are get-only auto-properties. A new promotion type needs both a property here and
        /// an assignment in the constructor, or the property stays null.
        /// </summary>
        public BLBaseGUID ManualBonus { get; }

        public BLBaseGUID DepositBonusForFirstDeposit { get; }

        public BLBaseGUID DepositBonusForNextDeposit { get; }

        public BLBaseGUID P2PAccumulativeDeposit { get; }

        public BLBaseGUID P2PBonusForReferrer { get; }

        public BLBaseGUID P2PEarnedCp { get; }

        public BLBaseGUID P2PGiveABonus { get; }

        public BLBaseGUID PromotionalCodeAsStandaloneForExistingPlayer { get; }

        public BLBaseGUID PromotionalCodeDuringRegistration { get; }

        public BLBaseGUID PromotionalCodeTogetherWithDeposit { get; }

        public BLBaseGUID SingleDeposit { get; }

        public BLBaseGUID AccumulativeDeposit { get; }

        public BLBaseGUID ByApi { get; }

        public BLBaseGUID ContestFinalPrize { get; }

        public BLBaseGUID ContestInstantPrize { get; }

        public BLBaseGUID LevelBenefit { get; }
    }
}
