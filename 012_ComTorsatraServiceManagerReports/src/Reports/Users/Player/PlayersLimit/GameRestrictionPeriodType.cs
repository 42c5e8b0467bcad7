namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit
{
    /// <summary>
    /// Represents a game restriction period.
    /// </summary>
    internal enum GameRestrictionPeriodType
    {
        /// <summary>
        /// None is zero, so an unset period defaults to having no period.
        /// </summary>
        None,
        Daily,
        Weekly,
        Monthly
    }
}
