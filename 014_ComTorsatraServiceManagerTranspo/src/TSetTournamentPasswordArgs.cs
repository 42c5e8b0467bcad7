namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Set tournament password args
    /// </summary>
    public class TSetTournamentPasswordArgs : TBaseTransportObject
    {
        ///<summary>
        /// Tournament password
        ///</summary>
        public string password;
        ///<summary>
        /// GUID of the tournament
        ///</summary>
        public TGuid tournamentGuid;
    }
}
