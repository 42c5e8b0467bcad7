/*
 * Gathers, for one server, the lookup tables, constants, format provider and text comparer that
 * bonus setting editors and descriptions read. The constructor fills the get-only members from the
 * server's cached session data and dictionaries, so they stay fixed for the object's life. The
 * members with setters are not touched here and are left for the caller to fill after
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    class BonusSettingsData
    {
        public                  BonusSettingsData( BizLogic.IServer server )
        {
            // Both caches are keyed by server, so an instance describes only the server passed in;
            // another server needs its own instance.
            var blSessionData        = SessionDataCache.Instance[server];
            var allDictionaries      = AllDictionaries.Instance.GetDictionaries( server );
            // Both dictionaries are fetched by string id; pocket type names are exposed read-only,
            // while expiration units are exposed as a mutable IDictionary.
            PromoWalletPocketTypeNames      = allDictionaries.GetDictionary( "DYID_PROMO_WALLET_POCKET_TYPE" );
            ExpirationPeriodUnits = allDictionaries.GetDictionary( "DYID_PROMO_EXPIRATION_PERIOD_TYPE" );

            FormatProvider       = blSessionData.ServerFormatProvider;
            BonusSettingTypes    = blSessionData.Constants.BonusSettingTypes;
            PromoWalletPocketTypes      = blSessionData.Constants.PromoWalletPocketType;

            // Localized texts are compared by the server's default language code, which is read
            // once here.
            LocalizedTextComparer        = new LocalizedTextComparer( blSessionData.Options.DefaultLanguageCode );
        }

        public IReadOnlyDictionary<BizLogic.BLBaseGUID, string>     PromoWalletPocketTypeNames { get; }

        public IFormatProvider                              FormatProvider { get; }

        /// <summary>
        /// The constructor does not set this, so it stays null until a caller assigns it, as do the
        /// other members with setters.
        /// </summary>
        public IReadOnlyDictionary<BLBaseGUID, BLPlayerLevelName>   CompPointLevels { get; set; }

        public IDictionary<BLBaseGUID, String>              ExpirationPeriodUnits { get; }

        public IDictionary<BLBaseGUID, BLPlayerGroupName>   PlayerGroupNames { get; set; }

        public ObservableCollection<AccessRuleItemViewModel> AccessRuleItems { get; set; }

        public BLBonusSettingTypes                          BonusSettingTypes { get; }

        public BLPromoWalletPocketType                      PromoWalletPocketTypes { get; }

        public bool                                         DepositMaxBonusAmountEnabled { get; set; }

        public CurrencyCode DepositMaxBonusCurrencyCode { get; set; }

        public LocalizedTextComparer LocalizedTextComparer { get; }

        public bool                                         IsContestFinalPrize { get; set; }
    }
}
