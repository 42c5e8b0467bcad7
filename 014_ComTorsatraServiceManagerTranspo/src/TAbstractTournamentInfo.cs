namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Abstract tournament info
    /// </summary>
    public class TAbstractTournamentInfo : TIdentifiableTransportObject
    {
        /// <summary>
        ///    Current level of blind structure
        /// </summary>
        public int currentLevel;
        /// <summary>
        ///    Break flag
        /// </summary>
        public bool onBreak;
        /// <summary>
        ///    Tournament password
        /// </summary>
        public string  password;
        /// <summary>
        ///    Remaining players count
        /// </summary>
        public int remaining;
        /// <summary>
        ///    Flag 'tournamentVisible'
        /// </summary>
        public bool? tournamentVisible;
    }
}
