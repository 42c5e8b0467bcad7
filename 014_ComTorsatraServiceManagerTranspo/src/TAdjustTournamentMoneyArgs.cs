namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Player tournament money args
    /// </summary>
    public class TAdjustTournamentMoneyArgs : TBaseTransportObject
    {
        /// <summary>
        ///     Amount of tournament money
        /// </summary>
        public TMoney amount;
        /// <summary>
        ///     Comment
        /// </summary>
        public string comment;
        /// <summary>
        ///     Player GUID list
        /// </summary>
        public TGuid[] playerGuids;
    }
}
