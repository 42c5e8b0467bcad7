/*
 * Holds caption text for the filters and parameters of report requests, as plain display strings
 * rather than keys. Both the class and its members are internal. Several names differ from their
 * text, so to find a label on screen, search by its value rather than its constant name.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
    static class RequestReportConsts
    {
        /// <summary>
        /// Singular and plural forms are separate constants with their own text (FACE/FACES,
        /// PLAYER_LOGIN/PLAYER_LOGINS, OPERATION/OPERATIONS), so changing one does not change the
        /// other.
        /// </summary>
        internal const string FACE = "Face";
        internal const string FACES = "Faces";
        /// <summary>
        /// The constant name and the shown text differ here: the value is only "Level".
        /// </summary>
        internal const string VIP_LEVEL = "Level";
        internal const string PHONE = "Phone";
        internal const string COUNTRY = "Country";
        /// <summary>
        /// PLAYER_COUNTRY ("Player country") and COUNTRY ("Country") are separate captions.
        /// </summary>
        internal const string PLAYER_COUNTRY = "Player country";
        internal const string EMAIL = "Email";
        internal const string CITY = "City";
        internal const string ZIP_CODE = "ZIP code";
        internal const string SEX = "Sex";
        internal const string LAST_LOGIN = "Last login";
        internal const string CURRENCIES = "Currencies";
        /// <summary>
        /// The shown text is "Trusted", not the constant's name.
        /// </summary>
        internal const string TRUST = "Trusted";
        internal const string SHOW_BALANCES_ON = "Show balances on";
        internal const string CURRENT_STATUS = "Current status";
        internal const string REGISTRATION_DATE = "Registration date";
        /// <summary>
        /// The name is plural but the value is the singular "Birthday month".
        /// </summary>
        internal const string BIRTH_MONTHS = "Birthday month";
        internal const string CURRENCY = "Currency";
        internal const string REPORTING_PERIOD = "Reporting period";
        internal const string GROUP_BY = "Group By";
        internal const string EXCLUSION_TYPE = "Exclusion type";
        internal const string EXCLUSION_STARTED = "Exclusion started";
        /// <summary>
        /// These match BooleanConsts.ALLOWED and DENIED in text but are separate constants, so
        /// editing one set leaves the other unchanged.
        /// </summary>
        internal const string ALLOWED = "Allowed";
        internal const string DENIED = "Denied";
        internal const string RECEIVE_NEWS = "Receive news";
        internal const string AGENT_LOGIN = "Agent login";
        /// <summary>
        /// The text contains an apostrophe, as does SHOW_TOURNAMENTS_SIT_N_GO_WINDFALLS, so any
        /// code that quotes these captions has to allow for that character.
        /// </summary>
        internal const string INCLUDE_SUB_AGENTS_PLAYERS = "Include sub agent's players";
        internal const string DATE_PERIOD = "Date period";
        internal const string CLIENT = "Client";
        internal const string GAME = "Game";
        internal const string REPORTING_MONTH = "Reporting month";
        internal const string GAME_CURRENCY = "Game currency";
        internal const string GAME_SESSION_TYPE = "Game session type";
        internal const string REMOTE_SYSTEM = "Remote system";
        internal const string REPORTING_DATE = "Reporting date";
        internal const string SETTING_ID = "Setting ID";
        internal const string SETTING_NAME = "Setting name";
        internal const string TOURNAMENT_TYPE = "Tournament type";
        internal const string OPERATION_TYPE_FILTER = "Operation type";
        internal const string NUMBER_OF_TOURNAMENTS_SNG = "Number of tournaments/sng";
        internal const string NUMBER_OF_ROUNDS = "Number of rounds";
        internal const string NUMBER_OF_HANDS = "Number of hands";
        internal const string NUMBER_OF_VISITS = "Number of visits";
        /// <summary>
        /// The text says "financial activity" although the constant name does not include the word
        /// financial.
        /// </summary>
        internal const string EXCLUDE_PLAYERS_WITHOUT_ANY_ACTIVITY = "Exclude players without any financial activity";
        internal const string NET_EXTERNAL_OPERATIONS = "Net external operations";
        internal const string TOTAL_WIN = "Total win";
        internal const string TOTAL_BET = "Total bet";
        internal const string TOTAL_REVENUE = "Total revenue";
        internal const string CP_EARN_AMOUNT = "CP earn amount";
        internal const string INCLUDE_PLAYERS_WITHOUT_REVENUE = "Include players without revenue";
        internal const string PLAYER_LOGIN = "Player login";
        internal const string PLAYER_LOGINS = "Player logins";
        internal const string PLAYER_NICKNAME = "Player nickname";
        internal const string REVENUE_TYPE = "Revenue type";
        /// <summary>
        /// REPORT_BY_MONTHS and REPORT_BY_PERIOD are captions for the two reporting modes, matching
        /// REPORTING_MONTH and REPORTING_PERIOD above.
        /// </summary>
        internal const string REPORT_BY_MONTHS = "Report by months";
        internal const string REPORT_BY_PERIOD = "Report by period";
        internal const string PAYMENT_MEANS_NUMBER = "Payment means number";
        internal const string EXTERNAL_ID = "External ID";
        internal const string INITIATOR_LOGIN_MASK = "Initiator login mask";
        internal const string USER_LOGIN_MASK = "User login mask";
        internal const string USER_TYPE = "User type";
        internal const string OPERATION = "Operation";
        internal const string OPERATIONS = "Operations";
        internal const string STATUSES = "Statuses";
        internal const string PAYMENT_SYSTEMS = "Payment systems";
        internal const string INTERNAL_ID = "Internal ID";
        internal const string SHORT_ID = "Short ID";
        internal const string LIMIT_AMOUNT = "Limit amount";
        internal const string LIMIT_TYPE = "Limit type";
        internal const string SHOW_ALL = "Show all";
        internal const string LOTTERY = "Lottery";
        internal const string TICKETS_ISSUED_DATE = "Tickets issued date";
        internal const string TICKET_NUMBERS = "Ticket numbers";
        internal const string VISIBLE_COLUMNS = "Visible columns";
        internal const string STATE = "State";
        internal const string TOURNAMENT = "Tournament";
        internal const string TOURNAMENT_SETTING = "Tournament setting";
        internal const string TOURNAMENT_SERIES = "Tournament series";
        internal const string INITIATOR_LOGINS = "Initiator logins";
        /// <summary>
        /// The System and Remote systems captions are two separate include options, each with its
        /// own text.
        /// </summary>
        internal const string INCLUDE_OPERATIONS_MADE_BY_SYSTEM = "Include operations made by System";
        internal const string INCLUDE_OPERATIONS_MADE_BY_REMOTE_SYSTEMS = "Include operations made by Remote systems";
        internal const string WALLETS = "Wallets";
        internal const string CLIENT_TYPE = "Client type";
        internal const string SHOW_EXTERNAL_FINANCIAL_OPERATIONS = "Show external financial operations";
        internal const string SHOW_CLUB_GAMES = "Show club games";
        internal const string SHOW_TOURNAMENTS_SIT_N_GO_WINDFALLS = "Show tournaments, sit'n'goes, windfalls";
        internal const string SHOW_CASINO_GAMES = "Show casino games";
        /// <summary>
        /// The OF_SYSTEMS and OF_ALL_SYSTEMS captions differ only by the word "all".
        /// </summary>
        internal const string SHOW_REMOTE_GAMES_OF_SYSTEMS = "Show remote games of systems";
        internal const string SHOW_REMOTE_GAMES_OF_ALL_SYSTEMS = "Show remote games of all systems";
        /// <summary>
        /// These six values start with a lowercase letter, unlike every other caption here, so they
        /// appear exactly as written wherever they are shown.
        /// </summary>
        internal const string DEPOSITS_MADE_IN_SELECTED_CURRENCY_ONLY = "deposits made in selected currency only";
        internal const string WITHDRAWALS_MADE_IN_SELECTED_CURRENCY_ONLY = "withdrawals made in selected currency only";
        internal const string ALL_WITHDRAWALS_CONVERTED_TO_SELECTED_CURRENCY = "all withdrawals converted to selected currency";
        internal const string ALL_DEPOSITS_CONVERTED_TO_SELECTED_CURRENCY = "all deposits converted to selected currency";
        internal const string ALL_DEPOSITS = "all deposits";
        internal const string ALL_WITHDRAWALS = "all withdrawals";
        /// <summary>
        /// A format string: string.Format(SHOW_TOP_PLAYERS, 10) gives "Show top 10 players", while
        /// calling it without an argument throws FormatException.
        /// </summary>
        internal const string SHOW_TOP_PLAYERS = "Show top {0} players";
        internal const string INCLUDE = "Include";
    }
}
