/*
 * Maps the tournament attribute enum to the GUIDs that identify each attribute. The GUIDs are not
 * fixed in code. Each enum member is paired with the property of the same name on the
 * TournamentAttributeIds object passed in, so the mapping reflects whatever that object holds when
 * the converter is built. The finished dictionary is passed to the GuidEnumConverter base
 * constructor, and this class adds no other members.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;

/// <summary>
/// An enum member with no entry in the initializer is absent from the dictionary given to the base.
/// Adding a member to the enum therefore also needs a line here, taking its GUID from a matching
/// property on TournamentAttributeIds.
/// </summary>
internal class TournamentAttributeEnumConverter : GuidEnumConverter<TournamentAttribute>
{
    /// <summary>
    /// The dictionary is built once per converter instance, when this constructor runs. The
    /// indexer-style initializer assigns through the dictionary's setter. If a key is written
    /// twice, the later GUID silently replaces the earlier one instead of throwing, unlike an
    /// Add-based collection initializer. Values are not checked for uniqueness, so two members
    /// given the same GUID are both stored.
    /// </summary>
    public TournamentAttributeEnumConverter(TournamentAttributeIds tournamentAttributeIds) : base(new Dictionary<TournamentAttribute, BLBaseGUID>
    {
        [TournamentAttribute.AllInTournament] = tournamentAttributeIds.AllInTournament,
        [TournamentAttribute.Anonymous] = tournamentAttributeIds.Anonymous,
        [TournamentAttribute.Boost] = tournamentAttributeIds.Boost,
        [TournamentAttribute.ButtonBlind] = tournamentAttributeIds.ButtonBlind,
        [TournamentAttribute.DealMaking] = tournamentAttributeIds.DealMaking,
        [TournamentAttribute.DenyRebuysInPrizes] = tournamentAttributeIds.DenyRebuysInPrizes,
        [TournamentAttribute.FantasyClassic] = tournamentAttributeIds.FantasyClassic,
        [TournamentAttribute.FantasyNone] = tournamentAttributeIds.FantasyNone,
        [TournamentAttribute.FantasyProgressiveClassic] = tournamentAttributeIds.FantasyProgressiveClassic,
        [TournamentAttribute.FantasyProgressiveUnlimited] = tournamentAttributeIds.FantasyProgressiveUnlimited,
        [TournamentAttribute.FantasyUnlimited] = tournamentAttributeIds.FantasyUnlimited,
        [TournamentAttribute.Freeroll] = tournamentAttributeIds.Freeroll,
        [TournamentAttribute.Freezeout] = tournamentAttributeIds.Freezeout,
        [TournamentAttribute.Gtd] = tournamentAttributeIds.Gtd,
        [TournamentAttribute.International] = tournamentAttributeIds.International,
        [TournamentAttribute.Knockout] = tournamentAttributeIds.Knockout,
        [TournamentAttribute.LateRegistration] = tournamentAttributeIds.LateRegistration,
        [TournamentAttribute.LiveTournament] = tournamentAttributeIds.LiveTournament,
        [TournamentAttribute.LrProtection] = tournamentAttributeIds.LrProtection,
        [TournamentAttribute.MainEvent] = tournamentAttributeIds.MainEvent,
        [TournamentAttribute.MultiEntry] = tournamentAttributeIds.MultiEntry,
        [TournamentAttribute.Password] = tournamentAttributeIds.Password,
        [TournamentAttribute.Rebuy] = tournamentAttributeIds.Rebuy,
        [TournamentAttribute.RebuyAddon] = tournamentAttributeIds.RebuyAddon,
        [TournamentAttribute.RebuyForAllIn] = tournamentAttributeIds.RebuyForAllIn,
        [TournamentAttribute.Regular] = tournamentAttributeIds.Regular,
        [TournamentAttribute.ReEntry] = tournamentAttributeIds.ReEntry,
        [TournamentAttribute.Satellite] = tournamentAttributeIds.Satellite,
        [TournamentAttribute.Seats10Max] = tournamentAttributeIds.Seats10Max,
        [TournamentAttribute.Seats3Max] = tournamentAttributeIds.Seats3Max,
        [TournamentAttribute.Seats4Max] = tournamentAttributeIds.Seats4Max,
        [TournamentAttribute.Seats5Max] = tournamentAttributeIds.Seats5Max,
        [TournamentAttribute.Seats6Max] = tournamentAttributeIds.Seats6Max,
        [TournamentAttribute.Seats7Max] = tournamentAttributeIds.Seats7Max,
        [TournamentAttribute.Seats8Max] = tournamentAttributeIds.Seats8Max,
        [TournamentAttribute.Seats9Max] = tournamentAttributeIds.Seats9Max,
        [TournamentAttribute.SeatsHeadsUp] = tournamentAttributeIds.SeatsHeadsUp,
        [TournamentAttribute.Shootout] = tournamentAttributeIds.Shootout,
        [TournamentAttribute.SNG] = tournamentAttributeIds.SNG,
        [TournamentAttribute.TimeLimited] = tournamentAttributeIds.TimeLimited,
        [TournamentAttribute.Tournament] = tournamentAttributeIds.Tournament,
        [TournamentAttribute.TournamentJackpot] = tournamentAttributeIds.TournamentJackpot,
        [TournamentAttribute.UseSeriesPlayers] = tournamentAttributeIds.UseSeriesPlayers,
        [TournamentAttribute.Flipout] = tournamentAttributeIds.Flipout,
        [TournamentAttribute.AllInOrFold] = tournamentAttributeIds.AllInOrFold,
        [TournamentAttribute.BountyJackpot] = tournamentAttributeIds.BountyJackpot,
        [TournamentAttribute.BombPot] = tournamentAttributeIds.BombPot
    }) { }
}
