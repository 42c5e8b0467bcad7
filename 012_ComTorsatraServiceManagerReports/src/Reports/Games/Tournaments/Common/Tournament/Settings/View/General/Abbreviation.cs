/*
 * Holds the short display text of each tournament setting option as a compile-time constant.
 * Because const values are copied into the code that uses them, changing a text needs the callers
 * to be rebuilt before they show it.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General
{
    /// <summary>
    /// The short form of each tournament setting option, paired with its resource key in
    /// <see cref="TounamentSettingOptionType"/>.
    /// </summary>
    public static class Abbreviation
    {
        /// <summary>
        /// The Addon text names both rebuys and addon, and Rebuys below holds the text for rebuys
        /// alone.
        /// </summary>
        public const string Addon = "Rebuys & addon";
        public const string Rebuys = "Rebuys";
        public const string Boost = "Boost";
        public const string MultiEntry = "Multientry";
        public const string ReEntry = "Re-entry";
        public const string SingleKnockout = "Single KO";
        public const string MultipleKnockout = "Multi KO";
        public const string LateRegistration = "Late reg";
        public const string LateRegistrationProtection = "LR protection";
        public const string TimeLimited = "Time-limited";
        public const string Shootout = "Shootout";
        public const string GuaranteedPrize = "GTD";
        public const string MoveBuyIn = "Move buy-in";
        public const string Anonymous = "Anonymous";
        public const string PauseOnFinal = "Pause on final";
        public const string DealMaking = "Deal making";
        public const string Password = "Password";
        public const string KickInactivePlayers = "Kick inactive";
        public const string Flipout = "Flipout";
        public const string AllInOrFold = "All-in or Fold";
        public const string BountyJackpot = "Bounty jackpot";
        public const string BombPot = "Bomb pot";
    }
}
