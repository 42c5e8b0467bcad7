/*
 * Translates bonus settings between transport objects and their business-logic counterparts.
 * GetSetting picks the business-logic class by the transport's runtime type, and GetSettings
 * applies it to a whole array. The PrepareSettings extension goes the other way by asking each
 * setting to build its own transport. Null and empty inputs are handled differently in each
 * direction: an empty list is sent as null, and a null array comes back as an empty list.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.FlatAmount;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.OfflinePrize;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PercentOfDeposit;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PlayerGroup;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PrizePool;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.UpgradeCompPointsLevel;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    static class BonusSettingsTransportConverter
    {
        /// <summary>
        /// Returns null for a null transport; each listed transport type maps to one business-logic
        /// class that takes the transport and the server.
        /// </summary>
        public static BLBaseBonusSetting GetSetting( TAbstractBonusSetting transport, IServer server )
        {
            if( transport == null )
                return null;

            // Cases are matched top to bottom, so a transport type that derives from another
            // listed type must appear above it to get its own class.
            switch( transport )
            {
                case TFlatAmountBonusSetting           tFlatAmountTransport:           return new BLFlatAmountBonusSetting( tFlatAmountTransport, server );
                case TPercentOfDepositBonusSetting     tPercentOfDepositTransport:     return new BLPercentOfDepositBonusSetting( tPercentOfDepositTransport, server );
                case TTicketBonusSetting               tTicketTransport:               return new BLTicketBonusSetting( tTicketTransport, server );
                case TSpecificTicketBonusSetting       tSpecificTicketTransport:       return new BLSpecificTicketBonusSetting( tSpecificTicketTransport, server );
                case TUpgradeCpLevelBonusSetting       tUpgradeCpLevelTransport:       return new BLUpgradeCpLevelBonusSetting( tUpgradeCpLevelTransport, server );
                case TPartOfLbpBonusSetting            tPartOfLbpTransport:            return new BLPartOfLbpBonusSetting( tPartOfLbpTransport, server );
                case TOfflinePrizeBonusSetting         tOfflinePrizeTransport:         return new BLOfflinePrizeBonusSetting( tOfflinePrizeTransport, server );
                case TPrizePoolProportionalToLbpBonusSetting  tPrizePoolProportionalToLbpTransport: return new BLPrizePoolProportionalToLbpBonusSetting( tPrizePoolProportionalToLbpTransport, server );
                case TPrizePoolEquallyBonusSetting     tPrizePoolEquallyTransport:     return new BLPrizePoolEquallyBonusSetting( tPrizePoolEquallyTransport, server );
                case TIncludeToGroupBonusSetting       tIncludeToGroupTransport:       return new BLIncludeToGroupBonusSetting( tIncludeToGroupTransport, server );
                case TExcludeFromGroupBonusSetting     tExcludeFromGroupTransport:     return new BLExcludeFromGroupBonusSetting( tExcludeFromGroupTransport, server );
                case TRandomPrizeBonusSetting          tRandomPrize:                   return new BLRandomPrizeBonusSetting( tRandomPrize, server );
                // A transport type with no case here throws instead of being skipped, so a new
                // bonus kind needs its own case.
                default:
                    throw new TorsatraException( $"Unsupported type: {transport}" );
            }
        }

        public static IReadOnlyList<BLBaseBonusSetting> GetSettings( TAbstractBonusSetting[] bonusesSettings, IServer server )
        {
            // Null elements in the array pass through GetSetting and stay as null entries; only a
            // null array is replaced by an empty list.
            var bonuses = bonusesSettings?.Select( setting => GetSetting( setting, server ) ).ToList();

            if( bonuses == null )
                bonuses = new List<BLBaseBonusSetting>();

            return bonuses;
        }

        #region Prepare settings

        /// <summary>
        /// Extension on the settings list. For example, an empty list gives null, which GetSettings
        /// later turns back into an empty list, so the round trip keeps the list empty.
        /// </summary>
        public static TAbstractBonusSetting[] PrepareSettings( this IReadOnlyList<BLBaseBonusSetting> bonusSettings )
        {
            if( bonusSettings == null || !bonusSettings.Any() )
                return null;

            // The array keeps the order of the list.
            return bonusSettings.Select( bonusSetting => bonusSetting.CreateTransport() ).ToArray();
        }
        #endregion
    }
}
