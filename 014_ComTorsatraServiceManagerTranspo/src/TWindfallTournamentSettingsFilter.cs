namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Windfall tournament settings filter
    /// </summary>
    public class TWindfallTournamentSettingsFilter : TTournamentSettingsFilter
    {
        /// <summary>
        ///    Tournament jackpot name (entry to autocompletion)
        /// </summary>
        public string tournamentJackpotName;
    }
}
