namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common
{
    /// <summary>
    /// Represents a common player group status.
    /// </summary>
    internal enum PlayerGroupStatus
    {
        /// <summary>
        /// Active is the first member, so a default-initialized status is Active.
        /// </summary>
        Active,
        Deleted
    }
}
