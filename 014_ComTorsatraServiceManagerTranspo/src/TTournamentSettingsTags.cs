namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    TournamentSettingsTags
    /// </summary>
    public class TTournamentSettingsTags : TIdentifiableTransportObject
    {
        /// <summary>
        ///    Tags
        /// </summary>
        public string[] tags;
    }
}
