/*
 * Wraps three server calls for tournament settings through SimplifiedServiceCall.
 * GetTournamentSettings sends a prepared GUID list and accepts either poker or Chinese poker
 * setting objects in the reply. SetTournamentSetting sends a whole setting and decodes the reply
 * as the type the caller passes. SetTournamentSchedule sends only the schedule, passwords and guid
 * taken from the setting's transport form and expects a tournament back.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    internal class PokerTournamentSettingRepository : BaseRepository
    {
        public PokerTournamentSettingRepository(IServer server) : base(server)
        {
        }

        public Task<AsyncCallEventArgs> GetTournamentSettings(ICollection<BLBaseGUID> tournamentSettingIds, Type type)
        {
            // The ids are converted with TLConverter.PrepareGUIDList before sending.
            var args = new object[]
            {
                TLConverter.PrepareGUIDList(tournamentSettingIds)
            };

            // Both setting types are listed as possible reply types, so one call serves poker and
            // Chinese poker settings alike.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_POKER_TOURNAMENT_SETTINGS_BY_GUIDS, server, args,
                new[] { typeof(BLPokerTournamentSettings), typeof(BLChinesePokerTournamentSetting) });
        }

        public Task<AsyncCallEventArgs> SetTournamentSetting(
            BLBaseTournamentSetting pokerTournamentSettings, Type type)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_POKER_TOURNAMENT_SETTINGS, server,
                new object[]
                {
                    pokerTournamentSettings
                }, type);
        }

        public Task<AsyncCallEventArgs> SetTournamentSchedule(
            BLBaseTournamentSetting pokerTournamentSettings)
        {
            // The full setting is converted to transport form, but only three of its fields are
            // copied into the schedule arguments.
            var transportTournamentSettings = pokerTournamentSettings.CreateTransport();
            var tournamentScheduleArgs = new TSetTournamentScheduleArgs
            {
                passwords = transportTournamentSettings.passwords,
                shedule = transportTournamentSettings.shedule,
                tournamentSettingsGuid = transportTournamentSettings.guid
            };

            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_TOURNAMENT_SCHEDULE, server,
                new object[]
                {
                    tournamentScheduleArgs
                }, typeof(BLTournament));
        }
    }
}
