namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// Per clan and game totals: hand and table counts as long, and rake and pot as TMoney.
    /// </summary>
    public class TAccClanBalance : TBaseTransportObject
    {
        public string clanName;

        public string gameName;

        public long hands;

        public TMoney rake;

        public long tables;

        public TMoney totalPot;
    }
}
