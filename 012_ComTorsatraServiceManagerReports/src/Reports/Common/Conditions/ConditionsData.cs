/*
 * Mutable set of lookup data for building condition filters: operation types and ids, display-name
 * dictionaries keyed by code or numeric id, game and tournament captions, wallets, and attribute
 * tables. It has no logic, and every property can be set. A property that no caller assigns stays
 * null, so readers meet null for anything left unfilled.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;

internal class ConditionsData
{
    #region Auto Properties

    public BLConditionObjectTypes ConditionObjectTypes { get; set; }

    public IReadOnlyDictionary<string, string> Countries { get; set; }

    public IReadOnlyDictionary<string, IReadOnlyList<string>> FacesByDomains { get; set; }

    public IReadOnlyDictionary<long, string> SexTypes { get; set; }

    public IReadOnlyDictionary<long, string> PlayerStatuses { get; set; }

    public IReadOnlyDictionary<int, string> CompPointsLevels { get; set; }

    public IReadOnlyDictionary<string, string> WalletIsoCodes { get; set; }

    public IReadOnlyDictionary<long, string> OperatingSystemTypes { get; set; }

    public IReadOnlyDictionary<long, string> TournamentTypes { get; set; }

    public IReadOnlyDictionary<string, IReadOnlyList<string>> GamesCaptions { get; set; }

    /// <summary>
    /// Two-level lookup: the outer string key selects a table, and the inner dictionary maps a
    /// numeric id to text.
    /// </summary>
    public IReadOnlyDictionary<string, IReadOnlyDictionary<long, string>> PokerTableAttributes { get; set; }

    public IReadOnlyDictionary<string, IReadOnlyDictionary<long, string>> TournamentAttributes { get; set; }

    public IReadOnlyDictionary<long, string> ReferrerTypes { get; set; }

    /// <summary>
    /// Wallets and RemoteGamesCaptions are plain IDictionary and ICollection, unlike the read-only
    /// dictionaries elsewhere, so holders can change their contents in place.
    /// </summary>
    public IDictionary<BLBaseGUID, BLWalletType> Wallets { get; set; }

    public string DefaultWalletCurrencyCode { get; set; }

    public IReadOnlyDictionary<string, IReadOnlyList<PocketWallet>> TournamentCurrencies { get; set; }

    public IReadOnlyDictionary<string, IReadOnlyList<string>> CasinoGamesCaptions { get; set; }

    public IReadOnlyDictionary<long, string> CasinoGameCategories { get; set; }

    public IDictionary<string, ICollection<string>> RemoteGamesCaptions { get; set; }

    public IReadOnlyDictionary<string, string> RemoteSystems { get; set; }

    public IReadOnlyDictionary<long, string> GameType { get; set; }

    public IReadOnlyDictionary<string, string> Tags { get; set; }

    public IReadOnlyDictionary<string, string> PlayerGroupNames { get; set; }

    public IReadOnlyDictionary<long, string> SlotMachineAvailabilityTypes { get; set; }

    public IReadOnlyDictionary<long, string> TournamentRegistrationTypes { get; set; }

    /// <summary>
    /// Same two-level shape as PokerTableAttributes: a string key selects a table that maps a
    /// numeric id to text.
    /// </summary>
    public IReadOnlyDictionary<string, IReadOnlyDictionary<long, string>> SuspicionTypes { get; set; }

    public ValidityData LoginLike { get; set; }

    /// <summary>
    /// The id set that ClauseTypeConverter and ConditionFilterColumn use to map operations to
    /// filter clauses; it needs to be filled before either is used.
    /// </summary>
    public BLConditionOperationsIds ConditionOperationsIds { get; set; }

    public IReadOnlyDictionary<string, string> Languages { get; set; }

    /// <summary>
    /// Keyed by PlayerAttributeType, with one id-to-text table for each attribute type.
    /// </summary>
    public IReadOnlyDictionary<PlayerAttributeType, IReadOnlyDictionary<long, string>> PlayerAttributes { get; set; }

    /// <summary>
    /// Each string key maps to a list of BLBaseGame entries rather than to captions.
    /// </summary>
    public IReadOnlyDictionary<string, IReadOnlyList<BLBaseGame>> FavoriteGamesByCategory { get; set; }

    public BLClubGameTypes ClubGameTypes { get; set; }
    #endregion
}
