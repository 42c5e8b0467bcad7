namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament
{
    /// <summary>
    /// Texts the prize-distribution view names through x:Static.
    /// </summary>
    public static class ChineseTournamentLocalization
    {
        public const string CalculateRuleParameters = "Calculate rule parameters";
        public const string ConfigureRule = "Configure rule";
    }
}
