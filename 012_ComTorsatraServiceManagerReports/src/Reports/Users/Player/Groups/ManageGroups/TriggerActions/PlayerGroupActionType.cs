namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions
{
    /// <summary>
    /// Represents a global player group action type.
    /// </summary>
    internal enum PlayerGroupActionType
    {
        /// <summary>
        /// Values follow declaration order from zero, so new kinds belong at the end to keep stored
        /// numbers stable.
        /// </summary>
        SendNotification,
        ChangePlayerStatus,
        GiveBonus,
        IncludeToGroup,
        ExcludeFromGroup,
        ResetCpCounters
    }
}
