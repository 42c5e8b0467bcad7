/*
 * Holds the English captions of the agent and bot reports as compile-time constants, so each
 * caption is defined once and inlined wherever it is used.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.DictionaryNames
{
    /// <summary>
    /// Captions of the agent and bot reports, filters and actions.
    /// </summary>
    internal static class OtherDictionary
    {
        /// <summary>
        /// Sorted alphabetically by constant name. Each value is the exact text shown, so editing
        /// one changes every caption that uses it.
        /// </summary>
        internal const string AGENT = "Agent";
        internal const string BALANCE = "Balance";
        internal const string EMAIL = "Email";
        internal const string FACE = "Face";
        internal const string FIRST_NAME = "First name";
        internal const string FULL_NAME = "Full name";
        internal const string IMPORT_BOTS = "Import bots";
        internal const string LAST_IP = "Last IP";
        internal const string LAST_NAME = "Last name";
        internal const string LOCK = "Lock";
        internal const string NET_REVENUE = "Net revenue";
        internal const string PERMISSIONS_GROUP = "Permissions group";
        internal const string REFFERED_AGENTS = "Referred agents";
        internal const string REFFERED_PLAYERS = "Referred players";
        internal const string REGISTRATION_DATE = "Registration date";
        internal const string RESET_PASSWORD = "Reset password";
        internal const string REVENUE_ADJUSTMENTS = "Revenue adjustments";
        internal const string REVENUE_FROM_AGENTS = "Revenue from agents";
        internal const string REVENUE_FROM_PLAYERS = "Revenue from players";
        internal const string REVENUE_FROM_PLAYERS_DEPOSITS = "Revenue from players deposits";
        internal const string STATUS = "Status";
        internal const string UNLOCK = "Unlock";
    }
}
