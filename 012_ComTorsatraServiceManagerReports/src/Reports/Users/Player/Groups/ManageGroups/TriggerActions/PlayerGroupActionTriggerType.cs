namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions
{
    /// <summary>
    /// Represents a global player group action trigger type (input or output of the group).
    /// </summary>
    internal enum PlayerGroupActionTriggerType
    {
        /// <summary>
        /// Members carry implicit values 0 and 1; reordering changes any stored numeric value.
        /// </summary>
        Inclusion,
        Exclusion
    }
}
