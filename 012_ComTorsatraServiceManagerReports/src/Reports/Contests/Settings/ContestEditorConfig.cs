/*
 * Turns the transport form of the contest editor configuration into report-side objects for one
 * server. Each of the three game-type config lists (HCL, high hand bonus, SCL) is wrapped entry by
 * entry, sorted with a poker game type sorter built from the server's cached club game types, and
 * keyed by game type. The four expression editor configs and the mission types are converted only
 * when the transport carries them; otherwise their properties stay null. The constructor is
 * private, so instances can only be created from inside this class.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.AccumulateLbpParameters;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.PokerHighHandBonusParameters;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SpecificCombination;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal class ContestEditorConfig
    {
        private ContestEditorConfig(TContestEditorConfig transport, IServer server)
        {
            // Server constants come from the session cache; their club game type list fixes the
            // sort order applied to all three game-type collections below.
            var constants = SessionDataCache.Instance[server].Constants;
            var pokerGameTypeSorter = new PokerGameTypeSorter(constants.ClubGameTypes);

            // Entries are sorted before they go into the dictionary. ToDictionary throws on a
            // repeated game type, so each list must name each game type at most once.
            HclGameTypeConfigs = transport.hclGameTypeConfigs
                .Select(gameTypeConfig => new HclGameTypeConfig(gameTypeConfig, server))
                .OrderBy(gameTypeConfig => pokerGameTypeSorter.OrderBy(gameTypeConfig.GameType))
                .ToDictionary(gameTypeConfig => gameTypeConfig.GameType);

            HighHandBonusGameTypeConfigs = transport.hhbGameTypeConfigs
                .Select(gameTypeConfig => new HighHandBonusGameTypeConfig(gameTypeConfig, server))
                .OrderBy(gameTypeConfig => pokerGameTypeSorter.OrderBy(gameTypeConfig.GameType))
                .ToDictionary(gameTypeConfig => gameTypeConfig.GameType);

            SclGameTypeConfigs = transport.sclGameTypeConfigs
                .Select(gameTypeConfig => new SclGameTypeConfig(gameTypeConfig, server))
                .OrderBy(gameTypeConfig => pokerGameTypeSorter.OrderBy(gameTypeConfig.GameType))
                .ToDictionary(gameTypeConfig => gameTypeConfig.GameType);

            // A missing expression editor config leaves the matching property null, so readers
            // must check each of the four before use.
            if (transport.psbExpressionEditorConfig != null)
            {
                PokerSessionBasedConfig = new SessionBasedConfig(transport.psbExpressionEditorConfig);
            }

            if (transport.csbExpressionEditorConfig != null)
            {
                CasinoSessionBasedConfig = new SessionBasedConfig(transport.csbExpressionEditorConfig);
            }

            if (transport.tbExpressionEditorConfig != null)
            {
                TournamentBasedConfig = new SessionBasedConfig(transport.tbExpressionEditorConfig);
            }

            if (transport.tltExpressionEditorConfig != null)
            {
                TournamentLbpTableConfig = new SessionBasedConfig(transport.tltExpressionEditorConfig);
            }

            if (transport.missionTypes != null)
            {
                // The result keeps the transport's order, one group per mission type.
                MissionTypeGroups = transport.missionTypes
                    .Select(CreateMissionTypeGroup)
                    .ToList();
            }
        }

        /// <summary>
        /// Keyed by game type GUID, the same value as each entry's GameType.
        /// </summary>
        public IReadOnlyDictionary<BLBaseGUID, HclGameTypeConfig> HclGameTypeConfigs { get; }

        public IReadOnlyDictionary<BLBaseGUID, HighHandBonusGameTypeConfig> HighHandBonusGameTypeConfigs { get; }

        public IReadOnlyDictionary<BLBaseGUID, SclGameTypeConfig> SclGameTypeConfigs { get; }

        public SessionBasedConfig PokerSessionBasedConfig { get; }

        public SessionBasedConfig CasinoSessionBasedConfig { get; }

        public SessionBasedConfig TournamentBasedConfig { get; }

        public SessionBasedConfig TournamentLbpTableConfig { get; }

        public IReadOnlyList<MissionTypeGroup> MissionTypeGroups { get; }

        /// <summary>
        /// Both the group and the type id pass through TLConverterBase.GetBaseGUID; the group id
        /// goes to the constructor and the type id becomes Id.
        /// </summary>
        private static MissionTypeGroup CreateMissionTypeGroup(TMissionType type)
        {
            return new MissionTypeGroup(TLConverterBase.GetBaseGUID(type.groupId))
            {
                Id = TLConverterBase.GetBaseGUID(type.id)
            };
        }
    }
}
