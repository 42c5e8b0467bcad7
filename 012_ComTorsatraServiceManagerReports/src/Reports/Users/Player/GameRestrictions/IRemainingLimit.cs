namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
    /// <summary>
    /// Remaining limit of a restriction; the report formats it by its concrete type.
    /// </summary>
    internal interface IRemainingLimit
    {
    }
}
