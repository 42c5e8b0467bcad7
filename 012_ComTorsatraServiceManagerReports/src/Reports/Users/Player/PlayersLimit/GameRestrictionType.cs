/*
 * Lists the game restriction kinds, from deposit, spend and poker limits to self-exclusion
 * variants and time reminders.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit
{
    /// <summary>
    /// Represents a game restriction type.
    /// </summary>
    internal enum GameRestrictionType
    {
        /// <summary>
        /// No explicit values, so numbering follows declaration order: DepositLimit is 0,
        /// LimitsOnPokerSessions is 10.
        /// </summary>
        DepositLimit,
        EstimatedMonthlySpend,
        PokerBuyInLimit,
        PokerLossLimit,
        GameTimeLimit,
        SelfExclusion,
        SelfExclusionRofus,
        TimeReminder,
        RemoteSystemLossLimit,
        RemoteSystemSelfExclusion,
        LimitsOnPokerSessions
    }
}
