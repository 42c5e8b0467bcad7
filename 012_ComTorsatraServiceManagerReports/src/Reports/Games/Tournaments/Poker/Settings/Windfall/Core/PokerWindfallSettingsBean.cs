/*
 * Carries the lookup data, defaults and feature flags the settings window needs, gathered in one
 * object so the view model is initialized with a single Init call. It holds no logic; the action
 * logic fills it in CreateWindfallBean and passes it on.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Helpers;
using System;
using System.Collections.Generic;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core
{
  class PokerWindfallSettingsBean
  {
    public IDictionary<string, BLBaseGame> Games { get; set; }

    public ServerConstants.BLPayoutStructureTypes PayoutStructureTypes { get; set; }

    public GUIDDictionary TournamentStatuses { get; set; }

    public IDictionary<BLBaseGUID, string> PayoutStructureTypesDictionary { get; set; }

    public bool AccessRulesFeatureEnabled { get; set; }

    public bool TournamentMoneyFeatureEnabled { get; set; }

    public bool CompPointsFeatureEnabled { get; set; }

    public bool DealMakingFeatureEnabled { get; set; }

    public bool TicketsFeatureEnabled { get; set; }

    public bool TagsFeatureEnabled { get; set; }

    public bool BountyJackpotFeatureEnabled { get; set; }

    /// <summary>
    /// Starts as a list holding only Poker; Chinese is appended when the Chinese poker feature is
    /// on and a Chinese poker game exists.
    /// </summary>
    public ICollection<TournamentType> AvailableTournamentTypes { get; set; }

    /// <summary>
    /// Null unless Chinese is among the available tournament types.
    /// </summary>
    public ChinesePokerGameParametersBean ChinesePokerGameParametersBean { get; set; }

    public IReadOnlyDictionary<BLBaseGUID, BLWalletType> Wallets { get; set; }

    /// <summary>
    /// Derived from the keys of Wallets, so it must be set after Wallets.
    /// </summary>
    public PocketWalletCategories PocketWalletCategories { get; set; }

    public IDictionary<BLBaseGUID, string> ChatAccessibility { get; set; }

    public ICollection<string> BlindPositionGameNames { get; set; }

    public IDictionary<BLBaseGUID, string> BlindPositionNames { get; set; }

    public ServerConstants.BLBlindPosition BlindPositionTypes { get; set; }

    public ServerConstants.BLWalletPocket WalletPockets { get; set; }

    public IReadOnlyList<Language> Languages { get; set; }

    public Com.Torsatra.ServiceManager.Reports.Common.Languages.LanguageCode DefaultLanguageCode { get; set; }

    /// <summary>
    /// Starts at the session's default wallet type.
    /// </summary>
    public BLBaseGUID SelectedWalletId { get; set; }

    /// <summary>
    /// Nullable; the action logic starts it at Cash.
    /// </summary>
    public PocketType? SelectedPocketType { get; set; }

    public IFormatProvider FormatProvider { get; set; }

    public bool EditJackpotEnabled { get; set; }

    public ServerConstants.BLClubGameTypes ClubGameTypes { get; set; }

    /// <summary>
    /// May be null when comp points are disabled and the points wallet lookup finds nothing.
    /// </summary>
    public string CompPointsShortName { get; set; }

    public ServerConstants.BLPokerGameTypes PokerGameTypes { get; set; }

    public WebDocPageUrl WebDocPageUrl { get; set; }
  }
}
