/*
 * Builds the argument set sent to the server when a tournament setting is enabled, and turns it
 * into its transport object. Each of the three constructors fills a different subset of fields:
 * the setting id alone; the id with a time zone, a list of one-off start times and their
 * passwords; or the id with a time zone and a schedule made of a start date, an optional finish
 * time and an optional cap on starts. Fields a constructor leaves unset stay null. CreateTransport
 * passes those nulls on, and the null-conditional operators stop a missing finish time or start
 * list from being dereferenced.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    internal class BLEnableTournamentArgs : ITransportable<TEnableTournamentArgs>
    {
        private readonly ZonedDateTime? scheduleFinishDate;
        private readonly LocalDate? scheduleStartDate;
        private readonly BLBaseGUID tournamentSettingsGuid;
        private readonly int? scheduleMaxStarts;
        private readonly string timeZoneId;
        private readonly ICollection<ZonedDateTime> startDateArray;
        private readonly string[] passwordArray;

        public BLEnableTournamentArgs(BLBaseGUID tournamentSettingsGuid)
        {
            this.tournamentSettingsGuid = tournamentSettingsGuid;
        }

        public BLEnableTournamentArgs(BLBaseGUID tournamentSettingsGuid, DateTimeZone timeZone, ICollection<ZonedDateTime> startDateArray, string[] passwordArray)
        {
            this.tournamentSettingsGuid = tournamentSettingsGuid;
            // Only the zone id is kept, and a null zone throws NullReferenceException here.
            this.timeZoneId = timeZone.Id;
            this.startDateArray = startDateArray;
            this.passwordArray = passwordArray;
        }

        public BLEnableTournamentArgs(
            BLBaseGUID tournamentSettingsGuid,
            LocalDate scheduleStartDate,
            DateTimeZone timeZone,
            ZonedDateTime? scheduleFinishDate,
            int? scheduleMaxStarts)
        {
            this.scheduleFinishDate = scheduleFinishDate;
            this.scheduleStartDate = scheduleStartDate;
            this.tournamentSettingsGuid = tournamentSettingsGuid;
            this.scheduleMaxStarts = scheduleMaxStarts;
            this.timeZoneId = timeZone.Id;
        }

        public TEnableTournamentArgs CreateTransport()
        {
            return new TEnableTournamentArgs
            {
                scheduleFinishDate = TLConverter.PrepareDateTime(this.scheduleFinishDate?.ToInstant()),
                scheduleStartDate = TLConverter.PrepareDate(this.scheduleStartDate),
                tournamentSettingsGuid = TLConverter.PrepareGuid(this.tournamentSettingsGuid),
                scheduleMaxStarts = this.scheduleMaxStarts,
                scheduleTimezone = new TTimezone() {id = this.timeZoneId},
                scheduleOnceStartDates = this.startDateArray?.Select(date => TLConverter.PrepareDateTime(date.ToInstant())).ToArray(),
                oncePasswords = this.passwordArray
            };
        }
    }
}
