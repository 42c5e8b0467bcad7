/*
 * Converts mission-based contest settings in both directions. The server transport form is a
 * TMbParameters holding an array of TAbstractMission; the in-app form is a
 * MissionBasedContestSettingParameters holding a list of Mission objects. The two public extension
 * methods are the entry points. Each walks the missions in order and hands every mission to a
 * private switch, which picks a per-kind converter by runtime type; that converter does the
 * field-level work through its Create or CreateTransport. Adding a mission kind therefore needs a
 * matching case in both switches. The outgoing direction first renumbers the caller's missions, so
 * it changes the settings object it is given.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.AccumulateWinnings;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.AccumulateWinnings.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.GetWinningStreak;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.GetWinningStreak.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlaceBets;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlaceBets.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlayRounds;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlayRounds.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnCompPoints;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnCompPoints.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnLevel;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnLevel.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EnterLobby;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EnterLobby.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.ExchangeCompPoints;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.ExchangeCompPoints.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.GenerateRake;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.GenerateRake.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.BluffAtCashTables;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.BluffAtCashTables.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GetSpecificCombination;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GetSpecificCombination.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GoAllInAtCashTables;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GoAllInAtCashTables.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.PlayHands;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.PlayHands.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.WinHandsAgainstCombination;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.WinHandsAgainstCombination.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.KickPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.KickPlayers.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.PlayTournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.PlayTournaments.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport
{
    /// <summary>
    /// Holds no state. It creates a new per-kind converter instance for every mission converted.
    /// </summary>
    internal static class MissionBasedParametersTransportConverter
    {
        /// <summary>
        /// Picks the converter by the runtime type of the server mission. A type not listed here
        /// throws TorsatraException, which fails the conversion of the whole parameters set, not
        /// just that mission. If one listed type ever derived from another, its case would have to
        /// come before the base case, since the first matching pattern wins.
        /// </summary>
        private static Mission Create(TAbstractMission mission, IServer server)
        {
            switch (mission)
            {
                // The pattern variable carries the narrowed transport type into the converter's
                // Create, which accepts only that exact type. The variable name is reused in every
                // case and says nothing about the kind matched.
                case TEarnCompPointsMission tMissionSettingsCompPoints:
                    return new EarnCompPointsMissionTransportConverter().Create(tMissionSettingsCompPoints, server);
                case TPlayHandsMission tMissionSettingsCompPoints:
                    return new PlayHandsMissionTransportConverter().Create(tMissionSettingsCompPoints, server);
                case TPlayTournamentsMission tMissionSettingsCompPoints:
                    return new PlayTournamentsMissionTransportConverter().Create(tMissionSettingsCompPoints, server);
                case TKickPlayersMission tMissionSettingsCompPoints:
                    return new KickPlayersMissionTransportConverter().Create(tMissionSettingsCompPoints, server);
                case TGetSpecificCombinationMission tMissionSettingsCompPoints:
                    return new GetSpecificCombinationMissionTransportConverter().Create(tMissionSettingsCompPoints, server);
                case TEnterLobbyMission tMissionSettingsCompPoints:
                    return new EnterLobbyMissionTransportConverter().Create(tMissionSettingsCompPoints, server);
                // The transport class names here and at the EarnCpLevel case differ in wording
                // from their converters, so search by the converter name when adding or tracing a
                // kind.
                case TExchangeCpMission tMissionSettingsCompPoints:
                    return new ExchangeCompPointsMissionTransportConverter().Create(tMissionSettingsCompPoints, server);
                case TGenerateRakeMission tMissionSettingsCompPoints:
                    return new GenerateRakeMissionTransportConverter().Create(tMissionSettingsCompPoints, server);
                case TPlayRoundInCasinoGamesMission tMissionSettingsCompPoints:
                    return new PlayRoundsMissionTransportConverter().Create(tMissionSettingsCompPoints, server);
                case TPlaceBetsInCasinoGamesMission tMissionSettingsCompPoints:
                    return new PlaceBetsMissionTransportConverter().Create(tMissionSettingsCompPoints, server);
                case TAccumulateWinningsInCasinoGamesMission tMissionSettingsCompPoints:
                    return new AccumulateWinningsMissionTransportConverter().Create(tMissionSettingsCompPoints, server);
                case TGetWinningStreakInCasinoGamesMission tMissionSettingsCompPoints:
                    return new GetWinningStreakMissionTransportConverter().Create(tMissionSettingsCompPoints, server);
                case TEarnCpLevelMission tMissionSettingsCompPoints:
                    return new EarnLevelMissionTransportConverter().Create(tMissionSettingsCompPoints, server);
                case TBluffAtCashTablesMission tMissionSettingsCompPoints:
                    return new BluffAtCashTablesMissionTransportConverter().Create(tMissionSettingsCompPoints, server);
                case TGoAllInAtCashTablesMission tMissionSettingsCompPoints:
                    return new GoAllInAtCashTablesMissionTransportConverter().Create(tMissionSettingsCompPoints, server);
                case TWinHandsAgainstCombinationMission tMissionSettingsCompPoints:
                    return new WinHandsAgainstCombinationTransportConverter().Create(tMissionSettingsCompPoints, server);
                // A null mission also ends up here, and mission.GetType() then throws
                // NullReferenceException instead of the TorsatraException.
                default:
                    throw new TorsatraException($"Unknown mission type: {mission.GetType()}");
            }
        }

        /// <summary>
        /// This is the reverse dispatch, keyed on the in-app Mission subclass instead of the
        /// transport class. It follows the same first-match rule, so a derived class would need its
        /// case placed above its base. Each converter's CreateTransport also fills the fields
        /// common to all missions and the localized names. An unlisted subclass throws
        /// TorsatraException, which aborts the whole outgoing conversion started in the public
        /// CreateTransport below.
        /// </summary>
        private static TAbstractMission CreateTransport(Mission mission, BLConstants constants)
        {
            switch (mission)
            {
                // The order of these cases mirrors the incoming switch. That keeps the two lists
                // easy to compare, but the order does not matter as long as no listed class
                // derives from another.
                case EarnCompPointsMission tMissionSettingsCompPoints:
                    return new EarnCompPointsMissionTransportConverter().CreateTransport(tMissionSettingsCompPoints, constants);
                case PlayHandsMission tMissionSettingsCompPoints:
                    return new PlayHandsMissionTransportConverter().CreateTransport(tMissionSettingsCompPoints, constants);
                case PlayTournamentsMission tMissionSettingsCompPoints:
                    return new PlayTournamentsMissionTransportConverter().CreateTransport(tMissionSettingsCompPoints, constants);
                case KickPlayersMission tMissionSettingsCompPoints:
                    return new KickPlayersMissionTransportConverter().CreateTransport(tMissionSettingsCompPoints, constants);
                case GetSpecificCombinationMission tMissionSettingsCompPoints:
                    return new GetSpecificCombinationMissionTransportConverter().CreateTransport(tMissionSettingsCompPoints, constants);
                case EnterLobbyMission tMissionSettingsCompPoints:
                    return new EnterLobbyMissionTransportConverter().CreateTransport(tMissionSettingsCompPoints, constants);
                case ExchangeCompPointsMission tMissionSettingsCompPoints:
                    return new ExchangeCompPointsMissionTransportConverter().CreateTransport(tMissionSettingsCompPoints, constants);
                case GenerateRakeMission tMissionSettingsCompPoints:
                    return new GenerateRakeMissionTransportConverter().CreateTransport(tMissionSettingsCompPoints, constants);
                case PlayRoundsMission tMissionSettingsCompPoints:
                    return new PlayRoundsMissionTransportConverter().CreateTransport(tMissionSettingsCompPoints, constants);
                case PlaceBetsMission tMissionSettingsCompPoints:
                    return new PlaceBetsMissionTransportConverter().CreateTransport(tMissionSettingsCompPoints, constants);
                case AccumulateWinningsMission tMissionSettingsCompPoints:
                    return new AccumulateWinningsMissionTransportConverter().CreateTransport(tMissionSettingsCompPoints, constants);
                case GetWinningStreakMission tMissionSettingsCompPoints:
                    return new GetWinningStreakMissionTransportConverter().CreateTransport(tMissionSettingsCompPoints, constants);
                case EarnLevelMission tMissionSettingsCompPoints:
                    return new EarnLevelMissionTransportConverter().CreateTransport(tMissionSettingsCompPoints, constants);
                case BluffAtCashTablesMission tMissionSettingsCompPoints:
                    return new BluffAtCashTablesMissionTransportConverter().CreateTransport(tMissionSettingsCompPoints, constants);
                case GoAllInAtCashTablesMission tMissionSettingsCompPoints:
                    return new GoAllInAtCashTablesMissionTransportConverter().CreateTransport(tMissionSettingsCompPoints, constants);
                case WinHandsAgainstCombinationMission tMissionSettingsCompPoints:
                    return new WinHandsAgainstCombinationTransportConverter().CreateTransport(tMissionSettingsCompPoints, constants);
                // As in the incoming switch, a null mission reaches this branch. The GetType call
                // in the message then throws NullReferenceException before TorsatraException is
                // built.
                default:
                    throw new TorsatraException($"Unknown mission type: {mission.GetType()}");
            }
        }


        /// <summary>
        /// Builds the in-app settings from a server payload. The hideLeaderboard flag is copied
        /// unchanged, and the missions keep the transport array's order. Each mission takes its
        /// number from the transport's missionNumber through the per-kind converter's Init, not
        /// from its position. An empty array yields an empty list. A null array makes Select throw
        /// ArgumentNullException.
        /// </summary>
        public static MissionBasedContestSettingParameters Create(this TMbParameters transport, IServer server)
        {
            // ToList runs the conversion at once. A mission of unknown type therefore throws here,
            // inside this call, instead of later when the list is enumerated, and no partial
            // settings object is returned.
            MissionBasedContestSettingParameters contestSettingParameters = new MissionBasedContestSettingParameters(
                transport.hideLeaderboard,
                transport.missions.Select(mission => Create(mission, server)).ToList());
            return contestSettingParameters;
        }

        /// <summary>
        /// Builds the server payload from in-app settings. It first rewrites every mission's
        /// MissionNumber on the caller's objects, then converts each mission in list order. Any
        /// MissionNumber values set earlier, including ones read from the server, are discarded.
        /// </summary>
        public static TMbParameters CreateTransport(this MissionBasedContestSettingParameters contestSettingParameters, BLConstants constants)
        {
            // Numbering starts at zero and follows list position. For example, three missions
            // previously numbered 5, 2 and 9 come out as 0, 1 and 2 in that same list order,
            // whatever their old values were.
            int missionNumber = 0;
            // This loop must finish before the Select below, because each converter's
            // CreateTransport copies mission.MissionNumber into the transport missionNumber.
            // Running it after the conversion would send the stale numbers.
            foreach (var mission in contestSettingParameters.Missions)
            {
                mission.MissionNumber = missionNumber;
                missionNumber++;
            }

            // ToArray converts eagerly. If a mission type is unknown, the exception leaves no
            // transport object, but the renumbering above has already been applied to the caller's
            // missions.
            var transport = new TMbParameters
            {
                hideLeaderboard = contestSettingParameters.HideLeaderboard,
                missions = contestSettingParameters.Missions.Select(mission => CreateTransport(mission, constants)).ToArray()
            };

            return transport;
        }

    }
}
