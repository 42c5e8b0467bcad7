namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Enable tournament args
    /// </summary>
    public class TEnableTournamentArgs : TBaseTransportObject
    {
        ///<summary>
        /// Passwords list for tournament schedules with schedule.type = once
        ///</summary>
        public string[] oncePasswords;
        /// <summary>
        ///    Schedule finish date
        /// </summary>
        public TDateTime scheduleFinishDate;
        /// <summary>
        ///    MaxStarts
        /// </summary>
        public int? scheduleMaxStarts;
        /// <summary>
        ///    Start dates for tournament schedules with schedule.type = once
        /// </summary>
        public TDateTime[] scheduleOnceStartDates;
        /// <summary>
        ///    MTT schedule start date
        /// </summary>
        public TDate scheduleStartDate;
        /// <summary>
        ///    MTT schedule timezone
        /// </summary>
        public TTimezone scheduleTimezone;
        /// <summary>
        ///    GUID od the tournament settings
        /// </summary>
        public TGuid tournamentSettingsGuid;
    }
}
