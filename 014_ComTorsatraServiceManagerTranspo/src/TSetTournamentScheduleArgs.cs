namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Set tournament schedule args
    /// </summary>
    public class TSetTournamentScheduleArgs : TBaseTransportObject
    {
        ///<summary>
        /// Passwords list for tournament settings schedule with type is once
        ///</summary>
        public string[] passwords;
        ///<summary>
        /// Tournament schedule
        ///</summary>
        public TBaseSchedule shedule;
        /// <summary>
        ///    Tournament settings GUID
        /// </summary>
        public TGuid tournamentSettingsGuid;
    }
}
