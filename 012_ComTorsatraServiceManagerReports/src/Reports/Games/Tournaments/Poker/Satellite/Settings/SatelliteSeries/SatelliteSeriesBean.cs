/*
 * Holds the state and callbacks shared between a satellite series settings screen and its owner.
 * The data side is the series being edited, the payout tables, the shared constants, a format
 * provider and the enabled feature keys. Several lookups map games, tourney types, schedule types,
 * setting statuses, knockout types and fantasy suffixes to strings. Every callback is a public
 * delegate field rather than a property, and each stays null until something assigns it, so a
 * caller invoking one unassigned gets an exception.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries;

internal class SatelliteSeriesBean
{
    public OperationType OperationType { get; set; }

    public BLPokerTournamentSeries TournamentSeries { get; set; }

    public PayoutTablesViewModel PayoutTablesViewModel { get; set; }

    public BLConstants Constants { get; set; }

    public IReadOnlyDictionary<string, string> Games { get; set; }

    /// <summary>
    /// Lookups keyed by enums or GUIDs, each mapping a key to its string text.
    /// </summary>
    public IReadOnlyDictionary<TourneyTypes, string> TourneyTypesDictionary { get; set; }

    public IReadOnlyDictionary<BLBaseGUID, string> ScheduleTypesDictionary { get; set; }

    public IReadOnlyDictionary<TourneySettingStatus, string> TournamentSettingStatusesDictionary { get; set; }

    public IReadOnlyDictionary<BLBaseGUID, string> KnockoutTypesDictionary { get; set; }

    public IReadOnlyDictionary<BLBaseGUID, string> FantasyGameSuffixesDictionary { get; set; }

    public IFormatProvider FormatProvider { get; set; }

    public IReadOnlyList<FeatureKeys> AvailableFeatures { get; set; }

    /// <summary>
    /// The callbacks below are plain fields, so any holder of the bean can replace or clear them.
    /// </summary>
    public Action OnLoad;

    public Action<BLBaseTournamentSetting> EditTournamentSetting;

    public Action CreateLiveTournamentSetting;

    public Action CreateRegularTournamentSetting;

    public Action CreateSitNGoSetting;

    public Action<BLBaseTournamentSetting> OnAddTournamentSetting;

    /// <summary>
    /// Takes two settings, unlike OnAddTournamentSetting, which takes one.
    /// </summary>
    public Action<BLBaseTournamentSetting, BLBaseTournamentSetting> OnEditTournamentSetting;

    public Action Save;

    public Action<bool> OnSave;

    public Action<PocketWallet> WalletChanged;

    /// <summary>
    /// Predicate answering true or false for a given wallet.
    /// </summary>
    public Func<PocketWallet, bool> IsWalletAvailable;

    /// <summary>
    /// Async loader by GUID whose table comes wrapped in a CallResult, so the caller awaits it and
    /// must inspect the result instead of receiving the table directly.
    /// </summary>
    public Func<BLBaseGUID, Task<CallResult<BLBasePayoutTable>>> LoadPayoutTable;
}
