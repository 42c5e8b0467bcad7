/*
 * Shared inputs for editing a promotion's bonus rewards: the available bonus types, operation
 * mode, feature switches, wallet and pocket identifiers, languages and formatting. It also carries
 * the callback used to save a bonus setting.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
  internal class PromoRewardsBean
  {
    /// <summary>
    /// This is a public delegate field, so assigning to it replaces any earlier handler.
    /// </summary>
    public Action<BLBaseBonusSetting> Save;

    /// <summary>
    /// Available bonus types for promotion
    /// </summary>
    public IDictionary<BLBaseGUID, string> AvailableBonusSettingTypes { get; set; }

    /// <summary>
    /// The operation type: Add, Edit, View
    /// </summary>
    public OperationType OperationType { get; set; }

    public BLBonusSettingTypes BonusSettingTypes { get; set; }

    public BLBaseGUID SelectedPromoBonusType { get; set; }

    public IDictionary<BLBaseGUID, BaseBonusSettingBean> BonusLockSettingsBeans { get; set; }

    public bool LockedBonusesFeatureEnabled { get; set; }

    public bool GameBonusFeatureEnabled { get; set; }

    public bool GameBonusRecoveringFeatureEnabled { get; set; }

    public bool CasinoGamesFeatureEnabled { get; set; }

    public bool RingGamesBaseFeatureEnabled { get; set; }

    public bool CompPointsFeatureEnabled { get; set; }

    public bool MultiWalletsFeatureEnabled { get; set; }

    /// <summary>
    /// Its Cash member is the pocket that BaseAmountControl preselects when a setting has no amount
    /// type.
    /// </summary>
    public BLPromoWalletPocketType PromoWalletPocketTypes { get; set; }

    /// <summary>
    /// Available languages
    /// </summary>
    public IDictionary<LanguageCode, Language> Languages { get; set; }

    public LocalizedTextComparer LocalizedTextComparer { get; set; }

    public IFormatProvider FormatProvider { get; set; }

    public BLBaseGUID CompPointsWalletId { get; set; }

    /// <summary>
    /// The wallet that BaseAmountControl preselects when a setting has no stored amount.
    /// </summary>
    public BLBaseGUID DefaultWalletId { get; set; }

    public IDictionary<BLBaseGUID, string> WalletCurrencyCode { get; set; }

    public bool IsContestFinalPrize { get; set; }

    public WebDocPageUrl WebDocPageUrl { get; set; }
  }
}
