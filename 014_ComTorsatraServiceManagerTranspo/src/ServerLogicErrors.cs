/*
 * Maps server error codes to message templates kept in one static dictionary. Init fills the table
 * through Add calls, and GetMessage afterwards looks a code up and returns its template unchanged.
 * Templates mark variable parts in one of two ways: composite-format slots such as {0}, or named
 * tokens between # signs such as #jackpotName#. Some templates also break lines with \n. Filling
 * in those parts is not done here. Public constants give callers exact spellings for a subset of
 * the codes, and some of them are also keys in the table.
 */
using System.Collections;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// Static, so every caller shares the one table for the life of the application domain; nothing
    /// here removes or replaces an entry once it is added.
    /// </summary>
    public static class ServerLogicErrors
    {
        /// <summary>
        /// Keys compare with the default string comparer, which is ordinal and case-sensitive:
        /// "PLAYER_IN_GAME" finds its entry, while "player_in_game" misses and GetMessage throws.
        /// The readonly modifier fixes only the reference; Init still changes the contents.
        /// </summary>
        private static readonly IDictionary<string, string> errors = new Dictionary<string, string>();

        /// <summary>
        /// Must run before any GetMessage call, because the dictionary starts empty and every
        /// lookup before it throws TorsatraException. It also must run only once: Dictionary.Add
        /// throws ArgumentException on a key that is already present, so a second call fails at the
        /// first entry, "NO_PERMISSION_FOUND", and adds nothing.
        /// </summary>
        public static void Init()
        {
            //ERRORS

            //General errors
            errors.Add("NO_PERMISSION_FOUND", "Access denied");
            // Fixed sentence with no placeholder, so GetMessage returns exactly the text to show.
            errors.Add("OPERATION_ERROR", "You have OPERATION ERROR.");
            errors.Add("BONUS_CODE_EXISTS", "Bonus code name already exists");

            //Players
            errors.Add("PLAYER_ACCOUNT_EXISTS", "Player account already exists.");

            //Webmaster
            errors.Add("WEBMASTER_ACCOUNT_EXISTS", "Affiliate account already exists.");
            // Has exactly the same text as AGENT_BALANCE_TOO_SMALL. The table maps code to text
            // only, so two keys can share a text, and a message alone cannot be traced back to one
            // code.
            errors.Add("PLAYER_BALANCE_TOO_SMALL", "Available cash balance is lower than operation amount.");
            errors.Add("PLAYER_IN_GAME", "Unable to withdraw money while player in game.");
            // Refers to the bonus balance, while PLAYER_BALANCE_TOO_SMALL above refers to the cash
            // balance, so the two codes produce different texts.
            errors.Add("NOT_ENOUGH_MONEY", "Available bonus balance is lower than operation amount.");
            // Fixed text. The related FRAUD_CHECK_BAD_RESPONSE_ERROR further down has a {0} slot,
            // so only that one of the two fraud codes needs an argument.
            errors.Add("FRAUD_CHECK_CONNECTION_ERROR", "Remote fraud check provider not available.");
            // Has one {0} slot. Passed through string.Format with the single argument "limit
            // reached", it gives "Reset affiliate error: limit reached". string.Format with no
            // argument throws FormatException, and the raw template shows a literal {0}.
            errors.Add("WEBMASTER_AUTO_PAYMENT_RESULT", "Reset affiliate error: {0}");

            //Templates
            errors.Add("TEMPLATE_EXISTS", "Template name already exists.");

            //Prize Draw
            errors.Add("NOT_ENOUGH_MONEY_ON_DEPOSIT", "Not enough money for withdrawal of a deposit.");

            //Games
            errors.Add("PLAYER_UNKNOWN_ERROR", "Unknown player account.");

            //Fraud
            errors.Add("FRAUD_CHECK_BAD_RESPONSE_ERROR", "Fraud check error: {0}");

            //Source/Sink game settings
            errors.Add("UTB_TIME_MUST_BE_LESS_RPG", "Buy time must be less than rounds pause gap.");

            //Imports
            errors.Add("NON_INTEGER_AMOUNT", " {0} ");
            errors.Add("QUERY_RESULTS_NOT_FOUND_SESSION_EXPIRED",
                "Your session has expired. Please create your mailing list again.");

            //Ticket History
            errors.Add("GAME_HISTORY_NOT_AVAILABLE", "Game history not available.");

            //Admins
            errors.Add("ADMIN_ALREADY_EXISTS", "Admin already exists.");

            //Payment Means
            errors.Add("PAYMENT_MEAN_NUMBER_EXISTS", "Payment mean number exists");

            //Missing parameter
            errors.Add("MISSING_PARAMETER", "Missing parameter. Please, enter value.");

            //Cashier
            errors.Add("GAMEWINNER_NAME_EXISTS", "Such Nickname already exists.");

            //Statistics
            errors.Add("TABLE_GROUP_EXISTS", "Such 'Table Group Name' already exists!");

            //Agents
            errors.Add("AGENT_ACCOUNT_EXISTS", "Such agent already exists!");
            errors.Add("AGENT_BALANCE_TOO_SMALL", "Available cash balance is lower than operation amount.");

            //Affiliate Tree
            errors.Add("AGENT_PERCENT_MAX",
                "Subagent percent cannot be bigger than Superagent percent.\nPlease change Subagent revenue percent settings.");
            // The \n splits the message into two display lines: the rule first, then the
            // instruction to change the subagent percent settings.
            errors.Add("AGENT_PERCENT_MIN",
                "Superagent percent cannot be lesser than max Subagent percent.\nPlease change Subagent revenue percent settings.");
            errors.Add("REFERRING_CYCLE", "Cycles in the reference tree are not allowed.");

            //User Management
            errors.Add("USER_NOT_FOUND", "User Not Found.");

            //Access Control
            errors.Add("ACCESS_RULE_ALREADY_EXISTS", "Rule Name already exists.");
            errors.Add("NOT_ENOUGH_MONEY_BOT_ADJUSTMENT",
                "The strategy's balance is less than amount you are trying to withdraw.\nPlease correct adjustment amount within the bounds of strategy's balance.");
            errors.Add("BOT_STRATEGY_EXISTS", "Strategy name already exists");
            // Gives the generic "Name already exists", while the *_EXISTS codes around it name the
            // kind of object. Which text appears depends only on the code received.
            errors.Add("ENTITY_NAME_RESERVED", "Name already exists");

            errors.Add("PLAYER_NICKNAME_EXISTS", "Such nickname already exists.");
            errors.Add("CAMPAIGN_ALREADY_EXISTS", "Such campaign already exists.");
            errors.Add("NETWORK_CLIENT_IS_NOT_AVAILABLE", "Network client is not available.");
            errors.Add("INVALID_STATUS_TO_BE_AFFILIATED", "Invalid status to be affiliated.");
            errors.Add("CHAT_NETWORK_CLIENT_IS_NOT_AVAILABLE",
                "Gambling network is unavailable now.\nChat history for network table can't be shown.");
            errors.Add("PERMISSIONS_GROUP_ALREADY_EXISTS", "Such permissions group name already exists.");
            errors.Add("GUARANTED_AND_BUYIN_CANNOT_ZERO", "Guaranted and Buy-In cannot be zero.");
            errors.Add("EXTERNAL_ID_ALREADY_EXISTS", "Such external ID already exists.");
            errors.Add("PLAYER_EMAIL_EXISTS",
                "This email address is already in use. Only one account per user is allowed.");
            errors.Add("NEGATIVE_COMP_POINTS", "Available Comp points balance is lower than operation amount.");

            errors.Add("PREPAID_CARDS_SERIES_ALREADY_EXISTS", "Prepaid cards series already exists.");
            errors.Add("PREPAID_CARDS_RECHECK_REQUIRED", "Prepaid cards recheck required.");
            errors.Add("SUBGAME_IS_ACTIVE", "Subgame is active.");
            errors.Add("SUBGAME_ALREADY_EXISTS", "Subgame already exists.");
            errors.Add("PROMOCODE_EXISTS", "Such Promotional Code already exists.");
            errors.Add("EMPTY_RECIPIENTS", "Message has't recipients.");
            errors.Add("USER_IN_DEBT", "User must be free of debt.");
            errors.Add("NOT_ENOUGH_MONEY_TO_SETTLE", "Balance is less than revenue.");
            errors.Add("MESSAGE_IN_NOT_EDITABLE_STATE",
                "The message couldn't be saved because it has been canceled or expired.\nPlease, recheck message status.");
            errors.Add("TOURNAMENT_UNEXPECTED_STATE", "Incorrect tournament state.");
            errors.Add("TOURNAMENT_PLAYER_ALREADY_REGISTERED", "Player is already registered in tournament.");
            errors.Add("TOO_MANY_TOURNAMENT_PLAYERS", "The maximum number of players are already registered.");

            errors.Add("PROMOCODE_LIMITS_EXCEEDED", "Code can't be activated because of exceeded limits.");
            errors.Add("DETAILED_HAND_HISTORY_IS_NOT_AVAILABLE", "Detailed hand history is not available.");
            errors.Add("NOT_ENOUGH_MONEY_FOR_REGISTRATION", "Not enough money for registration.");
            errors.Add("PLAYER_PIN_EXISTS", "Player pin already exists.");
            errors.Add("TOURNAMENT_PLAYER_IS_NOT_REGISTERED", "Player is not registered.");
            errors.Add("TOURNAMENT_REGISTRATION_TYPE_IS_NOT_ALLOWED",
                "Selected buy-in type is not allowed for registration.");
            errors.Add("SATELLIT_SERIES_IS_NOT_EDITABLE", "Satellite series can't be edited.");
            errors.Add("TOURNAMENT_IS_NOT_EDITABLE", "Tournament can't be edited.");

            errors.Add("USER_ACOUNT_IS_LOCKED", "User account is locked.");
            errors.Add("UNABLE_TO_REGISTER_SELF_EXCLUDED_PLAYER", "Unable to register self-excluded player.");
            errors.Add("INVALID_SCHEDULE_DATA", "Invalid schedule data.");
            errors.Add("PLAYER_SSN_EXISTS", "Player with such ssn already exist.");
            errors.Add("PLAYER_HAS_EXCEEDED_DEPOSIT_LIMIT", "Player has exceeded the deposit limit.");
            // Keyed through the private constant TOP_UP_AMOUNT_IS_TOO_SMALL, whose value equals
            // its name. Code outside this class cannot reference that constant and has to pass the
            // literal string to GetMessage.
            errors.Add(TOP_UP_AMOUNT_IS_TOO_SMALL, "Operation amount is lower than 0.01 due to conversion.");
            errors.Add("INVALID_REQUESTED_REPORT_STATUS_CHANGE", "Invalid request report status change.");
            errors.Add("REQUESTED_REPORT_EXISTS", "Request report already exists.");
            errors.Add("PAYTABLE_TEMPLATE_ALREADY_INUSE", "Paytable template is already used.");

            errors.Add("PLAYER_DEPOSITS_DECLINED", "Deposit failed.");
            // The {0} slot comes at the end of a fixed sentence, so the argument completes it:
            // filled with "tournament", the text reads "Ticket can't be added in Closed
            // tournament."
            errors.Add("INVALID_TOURNAMENT_SETTINGS_STATUS", "Ticket can't be added in Closed {0}.");
            errors.Add("JACKPOT_ALREADY_EXISTS", "Such Jackpot already exist.");
            errors.Add("PLAYER_PHONE_EXISTS", "User with this phone number already exists.");
            // Uses the named tokens #tableGroupName# and #jackpotName# rather than {0}. The \"
            // escapes put literal double quotes around both tokens, so after replacement the text
            // reads, for example: Table group "A" cannot be opened, because linked jackpot "B" is
            // inactive.
            errors.Add("BAD_BEAT_JACKPOT_IS_DISABLED",
                "Table group \"#tableGroupName#\" cannot be opened, because linked jackpot \"#jackpotName#\" is inactive.");

            /* Player Restriction: Game greater than $x Limit */
            errors.Add("GAME_RESTRICTION_LIMIT_EXCEEDED", "Player has exceed the {0}");

            errors.Add("INVALID_TOURNAMENT_SCHEDULE", "Schedule is incorrect. Please recheck schedule parameters.");

            // Like WRONG_NUMBER_OF_SEATS and NON_INTEGER_AMOUNT, the template is only a {0} slot;
            // NON_INTEGER_AMOUNT adds a space on each side. The whole visible message therefore
            // comes from the argument supplied when it is formatted.
            errors.Add("INTEGRATION_ERROR", "{0}");

            // The same #name# token is also used by the chat channel and advertisement entries
            // below, so any token replacement has to be done per message.
            errors.Add("ADMIN_ROLE_ALREADY_EXISTS", "Admin role #name# already exists.");

            errors.Add("CANNOT_GET_CURRENCY_EXCHANGE_RATE_FROM_PROVIDER",
                "Unable to update currency rate for #currency# using #provider#.");

            errors.Add("LOTTERY_BALLS_MATCHES_NOTHING", "No tickets matched");

            errors.Add("CHAT_CHANNEL_ALREADY_EXISTS", "Chat channel #name# already exists");
            errors.Add("ADVERTISEMENT_ALREADY_EXISTS", "Advertisement #name# already exists");

            // First entry keyed by a public constant instead of a literal. The constant's value is
            // the same text, so the constant and the literal string reach the same entry. The
            // template has three named tokens.
            errors.Add(TOURNAMENT_SETTING_STATE_CANT_BE_CHANGED,
                "#tournamentType# setting '#settingName#' already #operationType#.");
            errors.Add(EMAIL_TEMPLATE_DOES_NOT_EXIST, "Email template does not exists (probably deleted).");
            errors.Add(NO_TOURNAMENT_FOUND, "No tournament found.");
            // Combines a {0} slot with a line break. The character after \n is a space, so the
            // second display line starts with a space.
            errors.Add(QUERY_TIMED_OUT_ON_WAITING,
                "Method {0} can't be processed\n Server is too busy. Please try again later.");
            // The key is the constant's value, not the identifier's text, so any code string
            // looked up here must match that value exactly.
            errors.Add(CANNOT_ENABLE_DISABLE_CREATABLE_EMAIL_TEMPLATE,
                "You can enable/disable only system notification templates.");

            // These contest entries are fixed sentences keyed by literals. None of them has a
            // public constant, so callers pass the literal code.
            errors.Add("CANNOT_ENABLE_CONTEST_SINCE_ALREADY_FINISHED",
                "Settings cannot be enabled since the contest is already finished.");
            errors.Add("CANNOT_CHANGE_CONTEST_SINCE_ALREADY_FINISHED",
                "Setting cannot be changed since the contest is already finished.");
            errors.Add("CONTEST_FINISH_DATE_MUST_BE_LATER_THAN_START_DATE",
                "Finish date must be later than Start date.");
            errors.Add("CONTEST_FINISH_DATE_ALREADY_PASSED", "Finish date already passed.");
            errors.Add("THERE_IS_ALREADY_AN_ACTIVE_CONTEST",
                "Unable to create any contests.\nThere is already an active contest on specified dates.");

            // The two numeric tokens #successCount# and #failureCount# report a partial result.
            // CANNOT_SHOW_CONTESTS below uses the same pair of tokens with a different verb.
            errors.Add("CANNOT_HIDE_CONTESTS",
                "Hidden #successCount# contests. Failed to hide #failureCount# contests.\nPlease update the report and repeat the action.");
            errors.Add("CANNOT_SHOW_CONTESTS",
                "Showed #successCount# contests. Failed to show #failureCount# contests.\nPlease update the report and repeat the action.");

            // Ends with a {0} slot after a colon, so the argument follows "start date:" directly.
            errors.Add("SCHEDULE_CONTAINS_INVALID_START_DATE", "Schedule contains invalid start date: {0}");
            errors.Add("SCHEDULE_IS_INVALID_NO_TOURNAMENTS_WILL_BE_CREATED",
                "Schedule is incorrect because it will be disabled before the start date of the first tournament.\nPlease correct 'Disable schedule' settings.");
            errors.Add("SCHEDULE_IS_INVALID_ONLY_ONCE_TOURNAMENT_ALREADY_CREATED", "Tournament already created");
            errors.Add("SCHEDULE_IS_INVALID_CANNOT_SET_PERIOD_FOR_ONLY_ONCE_TOURNAMENT",
                "Erorr while enabling the tournament schedule. Type of tournament schedule is 'Only once'.\nPlease update report and repeat the action.");
            errors.Add("SCHEDULE_IS_INVALID_NO_NEW_TOURNAMENTS_WILL_BE_CREATED",
                "No new tournaments will be created because the schedule will be disabled before the start date of the first tournament.\nPlease correct 'Disable schedule' settings.");
            errors.Add("SCHEDULE_IS_INVALID_CANNOT_SET_START_DATE_FOR_PERIODICAL_TOURNAMENT",
                "Erorr while enabling the tournament schedule. Please check tournament schedule type.");
            // The token #tournament_settings_name# is SETTING_NAMES_PARAMETER_NAME
            // ("tournament_settings_name") wrapped in # signs, so code that fills named tokens can
            // build it from that constant. The same token appears in the series-opening, ante,
            // not-editable and setting-not-found entries.
            errors.Add(SCHEDULE_IS_INVALID_WHILE_SAVING_THE_SERIES,
                "Error while saving the series.\nFollowing tournaments have errors in schedule: #tournament_settings_name#");
            errors.Add(SCHEDULE_IS_INVALID_WHILE_OPENING_THE_SERIES,
                "Error while enabling tournaments of the series.\nFollowing tournaments have errors in schedule: #tournament_settings_name#");

            errors.Add("WRONG_NUMBER_OF_SEATS", "{0}");
            errors.Add("INVALID_START_DATE", "Invalid start date");

            errors.Add(GAME_MACHINE_IS_DISABLED, "This game machine is Disabled. Free and reserve machine are not allowed");
            errors.Add("COMP_POINTS_LEVELS_ARE_RECALCULATING", "Levels are recalculating. Please try again later.");
            errors.Add("PERSISTENT_LAYER_CONNECTION_ERROR",
                "Request timed out. Server is too busy. \nPlease try again later.");
            errors.Add("SERIES_TOURNAMENT_LEVELS_HAS_ZERO_ANTE",
                "Ante must be positive for all levels for following tournaments: #tournament_settings_name#");
            // States the same rule as SERIES_TOURNAMENT_LEVELS_HAS_ZERO_ANTE, but takes a single
            // {0} slot instead of the #tournament_settings_name# list token.
            errors.Add(ANTE_MUST_BE_POSITIVE_FOR_ALL_LEVELS, "Ante must be positive for all levels for {0}.");
            errors.Add(TOURNAMENT_JACKPOT_IS_DISABLED,
                "Windfall setting '#settingsName#' cannot be enabled, because linked jackpot '#jackpotName#' is inactive");
            // The {0} slot comes right before " x buy-in", so a value of 10 gives "...less than or
            // equal to 10 x buy-in."
            errors.Add(WINDFALL_PAYOUT_TABLE_PRIZE_POOL_SEATS_ERROR,
                "Payout table must contain a prize pool less than or equal to {0} x buy-in.");
            errors.Add(WINDFALL_PRIZE_PLACES_SEATS_ERROR,
                "The number of prize places must be less than or equal to players number.");

            errors.Add("PLAYER_NOTIFICATION_SCHEDULE_IS_INVALID_END_DATE_PASSED",
                "Notification will not be send.\nSpecify different schedule time.");
            errors.Add("PLAYER_STATISTICS_NAME_ALREADY_EXIST",
                "Player statistics with the same name already exist.\nSpecify different statistics name.");
            // {0} stands for the groups and sits in the second line, after the \n break.
            errors.Add("POSSIBLE_INFINITE_LOOP_IN_PLAYER_GROUP_SETTINGS",
                "Unable to save changes. There is possible infinity loop in automatic 'Include to group' actions.\nPlease change actions settings for groups {0}.");
            errors.Add("PLAYER_STATISTICS_ALLOWED_NUMBER_EXCEEDED",
                "Too many active statistics. Please try again later.");

            errors.Add("LOW_STAKE_HIGH_STAKE_AND_ANTE_MUST_BE_A_POSITIVE_INTEGER_FOR_ALL_LEVELS",
                "Low stake, High stake and Ante must be a positive integer for all levels");
            errors.Add("POINTS_MUST_BE_A_POSITIVE_INTEGER_FOR_ALL_LEVELS",
                "Points must be a positive integer for all levels");
            errors.Add("STARTING_CHIPS_STACK_MUST_BE_A_POSITIVE_INTEGER",
                "Starting chips stack must be a positive integer");
            errors.Add("REBUY_CHIPS_STACK_MUST_BE_A_POSITIVE_INTEGER", "Rebuy chips stack must be a positive integer");
            errors.Add("ADDON_CHIPS_STACK_MUST_BE_A_POSITIVE_INTEGER", "Addon chips stack must be a positive integer");
            errors.Add("CURRENCY_EXCHANGE_RATE_AUTO_UPDATE_DISABLED",
                "Auto update for currency exchange rates is denied");
            errors.Add("WITHDRAW_AMOUNT_IS_GREATER_THAN_AVAILABLE", "Withdraw amount is greater than available to withdraw.");

            errors.Add("WANDFALL_PAYOUT_STRUCTURE_ILLEGAL_MULTIPLIER",
                "All multipliers must be greater or equal 1 in windfall payout table.");

            errors.Add("TOURNAMENT_ALREADY_STARTED",
                "Tournament already started");
            errors.Add("PLAYER_GROUP_DELETED",
                "Group {0} was deleted and can't be set");
            errors.Add(LEVEL_STRUCTURE_ALREADY_IN_USE,
                "Level structure is already in use");
            errors.Add("UNABLE_TO_SAVE_SETTINGS",
                "Unable to save because someone else already changed the settings");
            errors.Add("COULD_NOT_CANCEL_FINISHED_MESSAGE",
                "Incorrect notification state.");
            errors.Add(PROMOTION_IS_NOT_AVAILABLE,
                "Promotion is not available.\nTry to find it on the archive server.");
            errors.Add("TOURNAMENT_SETTING_CONTAINED_IN_SERIES_ON_DELETE",
                "Can not delete tournament setting.\nSome tournaments of the series issue tickets for this setting");
            errors.Add("TOURNAMENT_SETTING_CONTAINS_TICKETS_ON_DELETE",
                "Can not delete tournament setting.\nPlease delete / exchange all tickets for this setting");
            // Contains a #status# token and an em dash. The dash is part of the C# string literal,
            // so it reaches the caller as that Unicode character.
            errors.Add("TOURNAMENT_SETTING_INVALID_STATUS_ON_DELETE",
                "Tournament setting status — #status#\nOnly Virgin settings can be deleted");
            errors.Add("TOURNAMENT_SETTING_IS_NOT_EDITABLE",
                "#tournament_settings_name# cannot be edited");
            errors.Add("SERIES_STANDARD_TOURNAMENT_SETTINGS_VALIDATION",
                "Tournament setting '#tournament_settings_name#' not found");
            errors.Add("SERIES_TICKET_UP_IS_EMPTY",
                "Can not delete tournament setting\nSome tournaments of the series issue tickets for this setting");
            errors.Add("EMPTY_SERIES_ON_SAVE",
                "Series must contain at least one tournament");
            errors.Add("RECORD_ALREADY_CHANGED",
                "Action cannot be performed because the record has been already changed\nPlease refresh the report to see the actual record state");
            errors.Add("CANNOT_ENABLE_JACKPOT_CONTEST_SETTING_IS_DISABLED",
                "Jackpot cannot be enabled for contest setting in 'Disable' status");
            errors.Add("CANNOT_DISTRIBUTE_DROPS",
                "#dropsNumber# drops cannot be distributed during the period.\nPlease reduce the number of drops.");
            errors.Add("TIME_LIMITED_TOURNAMENT_CANT_MOVE_BUY_INS_TO_LIVE_TOURNAMENT",
                "Time-limited tournament can't move buy-ins to Live tournament");
            errors.Add("INVALID_RAZORPAY_TIMEOUT", "Invalid timeout value. Please use digits");
            errors.Add("TOO_MANY_RECORDS", "Too many records found. Please specify additional filters and try again.");
            errors.Add("CONTEST_ALREADY_FINISHED", "Contest already finished");
            errors.Add("AVATARS_PACK_NOT_FOUND", "Avatars pack not found");
            errors.Add("UNABLE_SAVE_AVATARS_PACK_AVATARS_DELETED",
                "Unable to save pack. Some avatars already deleted.");
            errors.Add("MESSAGE_NO_FCM_APPS_CONFIGURED",
                "Unable to send push message. Provider is not configured.");
            errors.Add("PAYMENT_SYSTEM_IS_DISABLED", "Payment system is disabled.");
            // Single-token template. The next entry's #subconto# token is also the only one in its
            // template, and sits inside single quotes.
            errors.Add("SUBACCOUNT_NOT_FOUND", "No subaccount #subaccount# found.");
            errors.Add("INVALID_SUBCONTO_FORMAT", "Invalid entity id format '#subconto#'");
        }

        /// <summary>
        /// Returns the raw template, with placeholders still unfilled. A code missing from the
        /// table throws TorsatraException that includes the code, so a new server code shows up as
        /// this exception, not as a blank message. A null code throws from ContainsKey before
        /// reaching this check.
        /// </summary>
        public static string GetMessage(string code)
        {
            // Checking ContainsKey before using the indexer turns a missing key into
            // TorsatraException instead of the KeyNotFoundException the indexer would raise. The
            // cost is two hash lookups per call.
            if (!errors.ContainsKey(code))
            {
                // The code goes between square brackets, so "ABC" gives "Unknown WebService logic
                // error. Error code=[ABC]".
                throw new TorsatraException("Unknown WebService logic error. Error code=[" + code + "]");
            }

            return errors[code];
        }

        /// <summary>
        /// Holds a code as a string constant, so callers can compare a received code, or look it
        /// up, without retyping the text.
        /// </summary>
        public const string TOURNAMENT_SETTING_STATE_CANT_BE_CHANGED = "TOURNAMENT_SETTING_STATE_CANT_BE_CHANGED";
        public const string EMAIL_TEMPLATE_DOES_NOT_EXIST = "EMAIL_TEMPLATE_DOES_NOT_EXIST";
        public const string NO_TOURNAMENT_FOUND = "NO_TOURNAMENT_FOUND";
        public const string QUERY_TIMED_OUT_ON_WAITING = "QUERY_TIMED_OUT_ON_WAITING";
        public const string CANNOT_ENABLE_DISABLE_CREATABLE_EMAIL_TEMPLATE = "CANNOT_ENABLE_DISABLE_CREATABLE_EMAIL_TEMPLAT";
        /// <summary>
        /// Has no entry in Init, so GetMessage(CANNOT_DISABLE_JACKPOT) throws TorsatraException.
        /// The same holds for WINDFALL_PAYOUT_TABLE_MIN_PRIZE_POOL_ERROR, INVALID_TICKET_STATUS,
        /// PLAYER_BANNED_IN_TOURNAMENT and PLAYER_KICKED_FROM_TOURNAMENT. Code that handles these
        /// codes has to supply its own text.
        /// </summary>
        public const string CANNOT_DISABLE_JACKPOT = "CANNOT_DISABLE_JACKPOT";
        public const string SCHEDULE_IS_INVALID_WHILE_SAVING_THE_SERIES = "SCHEDULE_IS_INVALID_WHILE_SAVING_THE_SERIES";
        public const string SCHEDULE_IS_INVALID_WHILE_OPENING_THE_SERIES = "SCHEDULE_IS_INVALID_WHILE_OPENING_THE_SERIES";

        public const string GAME_MACHINE_IS_DISABLED = "GAME_MACHINE_IS_DISABLED";
        public const string ANTE_MUST_BE_POSITIVE_FOR_ALL_LEVELS = "ANTE_MUST_BE_POSITIVE_FOR_ALL_LEVELS";
        public const string WINDFALL_PAYOUT_TABLE_MIN_PRIZE_POOL_ERROR = "WINDFALL_PAYOUT_TABLE_MIN_PRIZE_POOL_ERROR";
        public const string INVALID_TICKET_STATUS = "INVALID_TICKET_STATUS";
        public const string WINDFALL_PAYOUT_TABLE_PRIZE_POOL_SEATS_ERROR = "WINDFALL_PAYOUT_TABLE_PRIZE_POOL_SEATS_ERROR";
        public const string WINDFALL_PRIZE_PLACES_SEATS_ERROR = "WINDFALL_PRIZE_PLACES_SEATS_ERROR";
        public const string PLAYER_BANNED_IN_TOURNAMENT = "PLAYER_BANNED_IN_TOURNAMENT";
        public const string PLAYER_KICKED_FROM_TOURNAMENT = "PLAYER_KICKED_FROM_TOURNAMENT";
        public const string TOURNAMENT_JACKPOT_IS_DISABLED = "TOURNAMENT_JACKPOT_IS_DISABLED";
        public const string LEVEL_STRUCTURE_ALREADY_IN_USE = "LEVEL_STRUCTURE_ALREADY_IN_USE";
        public const string PROMOTION_IS_NOT_AVAILABLE = "PROMOTION_IS_NOT_AVAILABLE";
        /// <summary>
        /// Private, so only Init uses it as a key; its value matches its name.
        /// </summary>
        private const string TOP_UP_AMOUNT_IS_TOO_SMALL = "TOP_UP_AMOUNT_IS_TOO_SMALL";

        // Predefined custom replacements
        public const string SETTING_NAMES_PARAMETER_NAME = "tournament_settings_name";
    }
}
