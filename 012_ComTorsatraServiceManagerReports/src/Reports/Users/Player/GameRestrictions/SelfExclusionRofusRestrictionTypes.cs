/*
 * Defines two string constants naming the registered and not-registered SelfExclusionRofus
 * restriction states.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
    internal static class SelfExclusionRofusRestrictionTypes
    {
        public const string REGISTERED = "Registered";
        public const string NOT_REGISTERED = "Not registered";
    }
}
