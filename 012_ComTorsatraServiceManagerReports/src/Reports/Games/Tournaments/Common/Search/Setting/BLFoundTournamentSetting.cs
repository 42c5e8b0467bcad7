/*
 * Builds one tournament setting search result from its transport short info. The base type gets
 * the GUID, a settings caption object and the server. This class then adds the starting stack, the
 * schedule and, when the transport carries a status id, both a status enum value and a display
 * name from the settings status dictionary. A missing status leaves Status and StatusName null.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;
using Com.Torsatra.ServiceManager.TransportLayer;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting
{
    internal class BLFoundTournamentSetting : BaseFoundTournament
    {
        public BLFoundTournamentSetting(TTournamentSettingsShortInfo transport, IServer server)
            : base(TLConverterBase.GetBaseGUID(transport.guid), new TournamentSettingsCaptionData(transport.caption, server), server)
        {
            StartingStack = TLConverter.GetDecimal(transport.startingStack);
            Schedule = ScheduleTransportConverter.GetSchedule(transport.schedule, server);

            // When no status id comes back, both Status and StatusName stay null;
            // FoundTournamentSettingRow checks StatusName for null before using it.
            BLBaseGUID statusId = TLConverterBase.GetBaseGUID(transport.status);
            if (statusId != null)
            {
                var statusDictionary = ServerDictionaries.GetDictionary("DYID_TOURNAMENT_SETTINGS_STATUS");
                var statuses = new TourneySettingStatusEnumConverter(Constants.TourneySettingsStatuses);

                Status = statuses.CreateEnum(statusId);
                StatusName = statusDictionary[statusId];
            }
        }

        public TourneySettingStatus? Status { get; }

        public string StatusName { get; }

        public BLBaseSchedule Schedule { get; }

        /// <summary>
        /// Hides the base property with `new`. The cast assumes CaptionData holds a
        /// TournamentSettingsCaptionData, which is what this class's constructor passes to the
        /// base.
        /// </summary>
        public new TournamentSettingsCaptionData TournamentSettingsCaptionData => (TournamentSettingsCaptionData) CaptionData;
    }
}
