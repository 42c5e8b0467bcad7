namespace Com.Torsatra.ServiceManager.Reports.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Com.Torsatra.ServiceManager.Reports.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ACTION_TIMEOUT_CANT_BE_NULL {
            get {
                return ResourceManager.GetString("ACTION_TIMEOUT_CANT_BE_NULL", resourceCulture);
            }
        }
        
        internal static string ACTIONS {
            get {
                return ResourceManager.GetString("ACTIONS", resourceCulture);
            }
        }
        
        internal static string EDIT_TAGS {
            get {
                return ResourceManager.GetString("EDIT_TAGS", resourceCulture);
            }
        }
        
        internal static string ACTIVATE_MISSION {
            get {
                return ResourceManager.GetString("ACTIVATE_MISSION", resourceCulture);
            }
        }
        
        internal static string ACTIVATE_PREPAID_CARDS {
            get {
                return ResourceManager.GetString("ACTIVATE_PREPAID_CARDS", resourceCulture);
            }
        }
        
        internal static string ACTIVATION_ACTION {
            get {
                return ResourceManager.GetString("ACTIVATION_ACTION", resourceCulture);
            }
        }
        
        internal static string ADD_CONTEST_PAYTABLE {
            get {
                return ResourceManager.GetString("ADD_CONTEST_PAYTABLE", resourceCulture);
            }
        }
        
        internal static string ADD_NETWORK_CLIENT_PAYMENT {
            get {
                return ResourceManager.GetString("ADD_NETWORK_CLIENT_PAYMENT", resourceCulture);
            }
        }
        
        internal static string ADD_NEW_SERVER {
            get {
                return ResourceManager.GetString("ADD_NEW_SERVER", resourceCulture);
            }
        }
        
        internal static string ADD_PROMOTION {
            get {
                return ResourceManager.GetString("ADD_PROMOTION", resourceCulture);
            }
        }
        
        internal static string ADD_PROMOTIONAL_CODE {
            get {
                return ResourceManager.GetString("ADD_PROMOTIONAL_CODE", resourceCulture);
            }
        }
        
        internal static string ADD_SUBSCRIPTION_OPTION {
            get {
                return ResourceManager.GetString("ADD_SUBSCRIPTION_OPTION", resourceCulture);
            }
        }
        
        internal static string ADD_TO_BLACK_LIST_DATA_OF_EACH_PLAYER {
            get {
                return ResourceManager.GetString("ADD_TO_BLACK_LIST_DATA_OF_EACH_PLAYER", resourceCulture);
            }
        }
        
        internal static string ADDON_AMOUNT_MUST_BE_POSITIVE {
            get {
                return ResourceManager.GetString("ADDON_AMOUNT_MUST_BE_POSITIVE", resourceCulture);
            }
        }
        
        internal static string ADDON_MUST_BE_POSITIVE {
            get {
                return ResourceManager.GetString("ADDON_MUST_BE_POSITIVE", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap AddressNotVerified {
            get {
                object obj = ResourceManager.GetObject("AddressNotVerified", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AddressVerified {
            get {
                object obj = ResourceManager.GetObject("AddressVerified", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap advert_add {
            get {
                object obj = ResourceManager.GetObject("advert_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap advert_delete {
            get {
                object obj = ResourceManager.GetObject("advert_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string AGENT_AND_PLAYER_MUST_HAVE_SAME_FACES {
            get {
                return ResourceManager.GetString("AGENT_AND_PLAYER_MUST_HAVE_SAME_FACES", resourceCulture);
            }
        }
        
        internal static string AGENT_DOES_NOT_HAVE_ENOUGH_MONEY_TO_ACTIVATE_SELECTED_CARDS {
            get {
                return ResourceManager.GetString("AGENT_DOES_NOT_HAVE_ENOUGH_MONEY_TO_ACTIVATE_SELECTED_CARDS", resourceCulture);
            }
        }
        
        internal static string AGENTS_MUST_CONTRIBUTE_FUNDS {
            get {
                return ResourceManager.GetString("AGENTS_MUST_CONTRIBUTE_FUNDS", resourceCulture);
            }
        }
        
        internal static string ALL {
            get {
                return ResourceManager.GetString("ALL", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap all_in_cashout {
            get {
                object obj = ResourceManager.GetObject("all_in_cashout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ALL_TRANSFERS_COMPLETED_SUCCESSFULLY {
            get {
                return ResourceManager.GetString("ALL_TRANSFERS_COMPLETED_SUCCESSFULLY", resourceCulture);
            }
        }
        
        internal static string ALLOW_CHAT {
            get {
                return ResourceManager.GetString("ALLOW_CHAT", resourceCulture);
            }
        }
        
        internal static string ALLOWED_REBUY_LEVELS_MUST_BE_POSTIVE {
            get {
                return ResourceManager.GetString("ALLOWED_REBUY_LEVELS_MUST_BE_POSTIVE", resourceCulture);
            }
        }
        
        internal static string AMOUNT_MUST_BE_POSITIVE {
            get {
                return ResourceManager.GetString("AMOUNT_MUST_BE_POSITIVE", resourceCulture);
            }
        }
        
        internal static string AMOUNT_OF_ADJUSTMENT_REPAYMENT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("AMOUNT_OF_ADJUSTMENT_REPAYMENT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string AMOUNT_OF_REPAYMENT_CANT_BE_MORE_DEBT {
            get {
                return ResourceManager.GetString("AMOUNT_OF_REPAYMENT_CANT_BE_MORE_DEBT", resourceCulture);
            }
        }
        
        internal static string AMOUNT_OF_REPAYMENT_CANT_EXCEED_DEBTOR_BALANCE_MESSAGE {
            get {
                return ResourceManager.GetString("AMOUNT_OF_REPAYMENT_CANT_EXCEED_DEBTOR_BALANCE_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ANNOUNCE_PERIOD_CANNOT_BE_LESS_REGISTRATION_PERIOD {
            get {
                return ResourceManager.GetString("ANNOUNCE_PERIOD_CANNOT_BE_LESS_REGISTRATION_PERIOD", resourceCulture);
            }
        }
        
        internal static string ANNOUNCE_PERIOD_VALUE_CANNOT_BE_NULL {
            get {
                return ResourceManager.GetString("ANNOUNCE_PERIOD_VALUE_CANNOT_BE_NULL", resourceCulture);
            }
        }
        
        internal static string ANNOUNCEMENT_HAS_PASSED {
            get {
                return ResourceManager.GetString("ANNOUNCEMENT_HAS_PASSED", resourceCulture);
            }
        }
        
        internal static string ANNOUNCMENT_ONLYONCE_CORRECT_MESSAGE {
            get {
                return ResourceManager.GetString("ANNOUNCMENT_ONLYONCE_CORRECT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ANNOUNCMENT_ONLYONCE_UNCORRECT_MESSAGE {
            get {
                return ResourceManager.GetString("ANNOUNCMENT_ONLYONCE_UNCORRECT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ANNOUNCMENT_REGISTRATION_ONLYONCE_UNCORRECT_MESSAGE {
            get {
                return ResourceManager.GetString("ANNOUNCMENT_REGISTRATION_ONLYONCE_UNCORRECT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ANNOUNCMENT_SCHEDULES_CORRECT_MESSAGE {
            get {
                return ResourceManager.GetString("ANNOUNCMENT_SCHEDULES_CORRECT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ANONYMOUS {
            get {
                return ResourceManager.GetString("ANONYMOUS", resourceCulture);
            }
        }
        
        internal static string ANTE_FOR_ALL_GAMES_TOOLTIP {
            get {
                return ResourceManager.GetString("ANTE_FOR_ALL_GAMES_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string ANTE_FOR_STUD_ONLY_TOOLTIP {
            get {
                return ResourceManager.GetString("ANTE_FOR_STUD_ONLY_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string ASK_VIEW_CAPTCHA {
            get {
                return ResourceManager.GetString("ASK_VIEW_CAPTCHA", resourceCulture);
            }
        }
        
        internal static string ASSIGN_PREPAID_CARDS {
            get {
                return ResourceManager.GetString("ASSIGN_PREPAID_CARDS", resourceCulture);
            }
        }
        
        internal static string AVAILABLE_CURRENCIES_CANT_BE_EMPTY {
            get {
                return ResourceManager.GetString("AVAILABLE_CURRENCIES_CANT_BE_EMPTY", resourceCulture);
            }
        }
        
        internal static string AWARD_PLAYER_DIALOG {
            get {
                return ResourceManager.GetString("AWARD_PLAYER_DIALOG", resourceCulture);
            }
        }
        
        internal static string BLIND_STRUCTURE_CANT_BE_EMPTY {
            get {
                return ResourceManager.GetString("BLIND_STRUCTURE_CANT_BE_EMPTY", resourceCulture);
            }
        }
        
        internal static string BM_ADJUSTMENT {
            get {
                return ResourceManager.GetString("BM_ADJUSTMENT", resourceCulture);
            }
        }
        
        internal static string BOOST {
            get {
                return ResourceManager.GetString("BOOST", resourceCulture);
            }
        }
        
        internal static string BOOST_POKER_POOL {
            get {
                return ResourceManager.GetString("BOOST_POKER_POOL", resourceCulture);
            }
        }
        
        internal static string BREAK_LENGTH_CANT_BE_NULL {
            get {
                return ResourceManager.GetString("BREAK_LENGTH_CANT_BE_NULL", resourceCulture);
            }
        }
        
        internal static string BUY_IN_PRIZE_MUST {
            get {
                return ResourceManager.GetString("BUY_IN_PRIZE_MUST", resourceCulture);
            }
        }
        
        internal static string BUYINS_MOVED_TO_HOUSE {
            get {
                return ResourceManager.GetString("BUYINS_MOVED_TO_HOUSE", resourceCulture);
            }
        }
        
        internal static string BUYINS_MOVED_TO_PRIZE_POOL {
            get {
                return ResourceManager.GetString("BUYINS_MOVED_TO_PRIZE_POOL", resourceCulture);
            }
        }
        
        internal static string CANCEL {
            get {
                return ResourceManager.GetString("CANCEL", resourceCulture);
            }
        }
        
        internal static string CANCEL_BONUS {
            get {
                return ResourceManager.GetString("CANCEL_BONUS", resourceCulture);
            }
        }
        
        internal static string CANCEL_NOTIFICATION {
            get {
                return ResourceManager.GetString("CANCEL_NOTIFICATION", resourceCulture);
            }
        }
        
        internal static string CANCEL_REFERRER_RELATIONSHIPS {
            get {
                return ResourceManager.GetString("CANCEL_REFERRER_RELATIONSHIPS", resourceCulture);
            }
        }
        
        internal static string CANCEL_SELECTED_TASK {
            get {
                return ResourceManager.GetString("CANCEL_SELECTED_TASK", resourceCulture);
            }
        }
        
        internal static string CANCEL_TOURNAMENT {
            get {
                return ResourceManager.GetString("CANCEL_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string CANCEL_X_LOCKED_BONUSES {
            get {
                return ResourceManager.GetString("CANCEL_X_LOCKED_BONUSES", resourceCulture);
            }
        }
        
        internal static string CANCEL_X_LOCKED_BONUSES_FOR_EACH_PLAYER {
            get {
                return ResourceManager.GetString("CANCEL_X_LOCKED_BONUSES_FOR_EACH_PLAYER", resourceCulture);
            }
        }
        
        internal static string CANCEL_X_OPENED_CASHOUTS {
            get {
                return ResourceManager.GetString("CANCEL_X_OPENED_CASHOUTS", resourceCulture);
            }
        }
        
        internal static string CANCEL_X_OPENED_CASHOUTS_FOR_EACH_PLAYER {
            get {
                return ResourceManager.GetString("CANCEL_X_OPENED_CASHOUTS_FOR_EACH_PLAYER", resourceCulture);
            }
        }
        
        internal static string CANNOT_BE_LESS_VALUE_IN_PREVIOUS_LEVEL {
            get {
                return ResourceManager.GetString("CANNOT_BE_LESS_VALUE_IN_PREVIOUS_LEVEL", resourceCulture);
            }
        }
        
        internal static string CANNOT_REFER_AFFILIATE_TO_ITSELF {
            get {
                return ResourceManager.GetString("CANNOT_REFER_AFFILIATE_TO_ITSELF", resourceCulture);
            }
        }
        
        internal static string CANNOT_REMOVE_LIMIT {
            get {
                return ResourceManager.GetString("CANNOT_REMOVE_LIMIT", resourceCulture);
            }
        }
        
        internal static string CANT_BE_EMPTY {
            get {
                return ResourceManager.GetString("CANT_BE_EMPTY", resourceCulture);
            }
        }
        
        internal static string CANT_CREATE_SERIES_FROM_ONE_TOURNAMENT {
            get {
                return ResourceManager.GetString("CANT_CREATE_SERIES_FROM_ONE_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string CANT_LOAD_DOCUMENT {
            get {
                return ResourceManager.GetString("CANT_LOAD_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string CANT_LOAD_EXTENDED_LOTTERY_INFO {
            get {
                return ResourceManager.GetString("CANT_LOAD_EXTENDED_LOTTERY_INFO", resourceCulture);
            }
        }
        
        internal static string CASH_ADJUSTMENT {
            get {
                return ResourceManager.GetString("CASH_ADJUSTMENT", resourceCulture);
            }
        }
        
        internal static string CASH_DROP_VALIDATION_FEE_LESS_POT {
            get {
                return ResourceManager.GetString("CASH_DROP_VALIDATION_FEE_LESS_POT", resourceCulture);
            }
        }
        
        internal static string CASH_DROP_VALIDATION_MAX_FEE_GREATER_FEE {
            get {
                return ResourceManager.GetString("CASH_DROP_VALIDATION_MAX_FEE_GREATER_FEE", resourceCulture);
            }
        }
        
        internal static string CHANGE_PERMISSION_GROUP {
            get {
                return ResourceManager.GetString("CHANGE_PERMISSION_GROUP", resourceCulture);
            }
        }
        
        internal static string CHANGE_REVENUE_SETTINGS {
            get {
                return ResourceManager.GetString("CHANGE_REVENUE_SETTINGS", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap chat_channel_add {
            get {
                object obj = ResourceManager.GetObject("chat_channel_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap chat_channel_delete {
            get {
                object obj = ResourceManager.GetObject("chat_channel_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CHAT_HISTORY_IS_EMPTY {
            get {
                return ResourceManager.GetString("CHAT_HISTORY_IS_EMPTY", resourceCulture);
            }
        }
        
        internal static string CHAT_HISTORY_TEXT {
            get {
                return ResourceManager.GetString("CHAT_HISTORY_TEXT", resourceCulture);
            }
        }
        
        internal static string CHIPS_PER_PLAYER_CANT_BE_NULL {
            get {
                return ResourceManager.GetString("CHIPS_PER_PLAYER_CANT_BE_NULL", resourceCulture);
            }
        }
        
        internal static string CLICK_HERE {
            get {
                return ResourceManager.GetString("CLICK_HERE", resourceCulture);
            }
        }
        
        internal static string CLONE_CHINESE_POKER_SIT_N_GO {
            get {
                return ResourceManager.GetString("CLONE_CHINESE_POKER_SIT_N_GO", resourceCulture);
            }
        }
        
        internal static string CLONE_CHINESE_POKER_TOURNAMENT {
            get {
                return ResourceManager.GetString("CLONE_CHINESE_POKER_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string CLONE_CONTEST_SETTING {
            get {
                return ResourceManager.GetString("CLONE_CONTEST_SETTING", resourceCulture);
            }
        }
        
        internal static string CLONE_SIT_N_GO {
            get {
                return ResourceManager.GetString("CLONE_SIT_N_GO", resourceCulture);
            }
        }
        
        internal static string CLONE_TABLE_GROUP {
            get {
                return ResourceManager.GetString("CLONE_TABLE_GROUP", resourceCulture);
            }
        }
        
        internal static string CLONE_TOURNAMENT {
            get {
                return ResourceManager.GetString("CLONE_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string CLONE_WINDFALL {
            get {
                return ResourceManager.GetString("CLONE_WINDFALL", resourceCulture);
            }
        }
        
        internal static string CLOSE {
            get {
                return ResourceManager.GetString("CLOSE", resourceCulture);
            }
        }
        
        internal static string CLOSE_CONTEST {
            get {
                return ResourceManager.GetString("CLOSE_CONTEST", resourceCulture);
            }
        }
        
        internal static string CLOSE_REMOTE_GAME_SESSION {
            get {
                return ResourceManager.GetString("CLOSE_REMOTE_GAME_SESSION", resourceCulture);
            }
        }
        
        internal static string CLOSE_TABLE {
            get {
                return ResourceManager.GetString("CLOSE_TABLE", resourceCulture);
            }
        }
        
        internal static string CLOSE_TOKEN {
            get {
                return ResourceManager.GetString("CLOSE_TOKEN", resourceCulture);
            }
        }
        
        internal static string COIN_VALUE_MUST_BE_POSITIVE {
            get {
                return ResourceManager.GetString("COIN_VALUE_MUST_BE_POSITIVE", resourceCulture);
            }
        }
        
        internal static string COLOR_MY_GAMES {
            get {
                return ResourceManager.GetString("COLOR_MY_GAMES", resourceCulture);
            }
        }
        
        internal static string COLOR_MY_GAMES_TOOLTIP {
            get {
                return ResourceManager.GetString("COLOR_MY_GAMES_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string COLOR_TOURNAMENTS_STATUS {
            get {
                return ResourceManager.GetString("COLOR_TOURNAMENTS_STATUS", resourceCulture);
            }
        }
        
        internal static string COLOR_TOURNAMENTS_STATUS_TOOLTIP {
            get {
                return ResourceManager.GetString("COLOR_TOURNAMENTS_STATUS_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string COMMON_DEPOSIT_LIMITS {
            get {
                return ResourceManager.GetString("COMMON_DEPOSIT_LIMITS", resourceCulture);
            }
        }
        
        internal static string COMP_POINTS_ARE_DISABLED_ON_SERVER {
            get {
                return ResourceManager.GetString("COMP_POINTS_ARE_DISABLED_ON_SERVER", resourceCulture);
            }
        }
        
        internal static string COMPLETE_CONTEST_AND_PAY_PRIZES {
            get {
                return ResourceManager.GetString("COMPLETE_CONTEST_AND_PAY_PRIZES", resourceCulture);
            }
        }
        
        internal static string COMPLETE_LIVE_TOURNAMENT_GRID_NOT_EMPTY {
            get {
                return ResourceManager.GetString("COMPLETE_LIVE_TOURNAMENT_GRID_NOT_EMPTY", resourceCulture);
            }
        }
        
        internal static string COMPLETE_LIVE_TOURNAMENT_TICKET_COUNT {
            get {
                return ResourceManager.GetString("COMPLETE_LIVE_TOURNAMENT_TICKET_COUNT", resourceCulture);
            }
        }
        
        internal static string COMPLETE_LIVE_TOURNAMENT_TICKETS_HINT1 {
            get {
                return ResourceManager.GetString("COMPLETE_LIVE_TOURNAMENT_TICKETS_HINT1", resourceCulture);
            }
        }
        
        internal static string COMPLETE_LIVE_TOURNAMENT_TICKETS_HINT2 {
            get {
                return ResourceManager.GetString("COMPLETE_LIVE_TOURNAMENT_TICKETS_HINT2", resourceCulture);
            }
        }
        
        internal static string COMPLETE_LIVE_TOURNAMENT_TICKETS_SUMMARY {
            get {
                return ResourceManager.GetString("COMPLETE_LIVE_TOURNAMENT_TICKETS_SUMMARY", resourceCulture);
            }
        }
        
        internal static string COMPLETED_PERIOD_VALUE_CANNOT_BE_NULL {
            get {
                return ResourceManager.GetString("COMPLETED_PERIOD_VALUE_CANNOT_BE_NULL", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ContestOpt {
            get {
                object obj = ResourceManager.GetObject("ContestOpt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap copy_16x16 {
            get {
                object obj = ResourceManager.GetObject("copy_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CREATE_ACCESS_RULE {
            get {
                return ResourceManager.GetString("CREATE_ACCESS_RULE", resourceCulture);
            }
        }
        
        internal static string CREATE_AGENT {
            get {
                return ResourceManager.GetString("CREATE_AGENT", resourceCulture);
            }
        }
        
        internal static string CREATE_BAD_BEAT_JACKPOT {
            get {
                return ResourceManager.GetString("CREATE_BAD_BEAT_JACKPOT", resourceCulture);
            }
        }
        
        internal static string CREATE_BOOST_POKER_POOL {
            get {
                return ResourceManager.GetString("CREATE_BOOST_POKER_POOL", resourceCulture);
            }
        }
        
        internal static string CREATE_CHINESE_POKER_PAYOUT_TABLE {
            get {
                return ResourceManager.GetString("CREATE_CHINESE_POKER_PAYOUT_TABLE", resourceCulture);
            }
        }
        
        internal static string CREATE_CHINESE_POKER_SIT_N_GO {
            get {
                return ResourceManager.GetString("CREATE_CHINESE_POKER_SIT_N_GO", resourceCulture);
            }
        }
        
        internal static string CREATE_CHINESE_POKER_TABLE_GROUP {
            get {
                return ResourceManager.GetString("CREATE_CHINESE_POKER_TABLE_GROUP", resourceCulture);
            }
        }
        
        internal static string CREATE_CHINESE_POKER_TOURNAMENT {
            get {
                return ResourceManager.GetString("CREATE_CHINESE_POKER_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string CREATE_CONTEST_SETTING {
            get {
                return ResourceManager.GetString("CREATE_CONTEST_SETTING", resourceCulture);
            }
        }
        
        internal static string CREATE_E_WALLET_XPRESS_ACCOUNT {
            get {
                return ResourceManager.GetString("CREATE_E_WALLET_XPRESS_ACCOUNT", resourceCulture);
            }
        }
        
        internal static string CREATE_EMAIL_TEMPLATE {
            get {
                return ResourceManager.GetString("CREATE_EMAIL_TEMPLATE", resourceCulture);
            }
        }
        
        internal static string CREATE_LIVE_SATELLITE_TOURNAMENT {
            get {
                return ResourceManager.GetString("CREATE_LIVE_SATELLITE_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string CREATE_LIVE_TOURNAMENT {
            get {
                return ResourceManager.GetString("CREATE_LIVE_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string CREATE_MEDAL {
            get {
                return ResourceManager.GetString("CREATE_MEDAL", resourceCulture);
            }
        }
        
        internal static string CREATE_NEW_ROLE {
            get {
                return ResourceManager.GetString("CREATE_NEW_ROLE", resourceCulture);
            }
        }
        
        internal static string CREATE_PAYOUT_TABLE {
            get {
                return ResourceManager.GetString("CREATE_PAYOUT_TABLE", resourceCulture);
            }
        }
        
        internal static string CREATE_POKER_LEVEL_STRUCTURE {
            get {
                return ResourceManager.GetString("CREATE_POKER_LEVEL_STRUCTURE", resourceCulture);
            }
        }
        
        internal static string CREATE_POKER_SATELLITE_SERIES {
            get {
                return ResourceManager.GetString("CREATE_POKER_SATELLITE_SERIES", resourceCulture);
            }
        }
        
        internal static string CREATE_POKER_SATELLITE_SIT_N_GO {
            get {
                return ResourceManager.GetString("CREATE_POKER_SATELLITE_SIT_N_GO", resourceCulture);
            }
        }
        
        internal static string CREATE_POKER_SATELLITE_TOURNAMENT {
            get {
                return ResourceManager.GetString("CREATE_POKER_SATELLITE_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string CREATE_POKER_WINDFALL {
            get {
                return ResourceManager.GetString("CREATE_POKER_WINDFALL", resourceCulture);
            }
        }
        
        internal static string CREATE_RAKE_STRUCTURE {
            get {
                return ResourceManager.GetString("CREATE_RAKE_STRUCTURE", resourceCulture);
            }
        }
        
        internal static string CREATE_SIT_N_GO {
            get {
                return ResourceManager.GetString("CREATE_SIT_N_GO", resourceCulture);
            }
        }
        
        internal static string CREATE_TOURNAMENT {
            get {
                return ResourceManager.GetString("CREATE_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string CREATE_TOURNAMENT_JACKPOT {
            get {
                return ResourceManager.GetString("CREATE_TOURNAMENT_JACKPOT", resourceCulture);
            }
        }
        
        internal static string CREDIT_ADJUSTMENT {
            get {
                return ResourceManager.GetString("CREDIT_ADJUSTMENT", resourceCulture);
            }
        }
        
        internal static string CREDIT_SUM_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("CREDIT_SUM_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string CSV_DIALOG_FILTER {
            get {
                return ResourceManager.GetString("CSV_DIALOG_FILTER", resourceCulture);
            }
        }
        
        internal static string CURRENCY_CANT_BE_CHANGED_FOR_TOURNAMENT {
            get {
                return ResourceManager.GetString("CURRENCY_CANT_BE_CHANGED_FOR_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string CURRENCY_X_OPENED_CASHOUTS_TOTALING_Y {
            get {
                return ResourceManager.GetString("CURRENCY_X_OPENED_CASHOUTS_TOTALING_Y", resourceCulture);
            }
        }
        
        internal static string CURRENT_STATUS_IS_X {
            get {
                return ResourceManager.GetString("CURRENT_STATUS_IS_X", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap DatetimePicker {
            get {
                object obj = ResourceManager.GetObject("DatetimePicker", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DEACTIVATE_CONTEST_AND_PAY_PRIZES {
            get {
                return ResourceManager.GetString("DEACTIVATE_CONTEST_AND_PAY_PRIZES", resourceCulture);
            }
        }
        
        internal static string DEACTIVATE_CONTEST_AND_PAY_X_NOW {
            get {
                return ResourceManager.GetString("DEACTIVATE_CONTEST_AND_PAY_X_NOW", resourceCulture);
            }
        }
        
        internal static string DEAL_MAKING {
            get {
                return ResourceManager.GetString("DEAL_MAKING", resourceCulture);
            }
        }
        
        internal static string DEFAULT {
            get {
                return ResourceManager.GetString("DEFAULT", resourceCulture);
            }
        }
        
        internal static string DEFAULT_LANGUAGE_TEMPLATE_COULD_NOT_BE_EMPTY {
            get {
                return ResourceManager.GetString("DEFAULT_LANGUAGE_TEMPLATE_COULD_NOT_BE_EMPTY", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SETTINGS {
            get {
                return ResourceManager.GetString("DEFAULT_SETTINGS", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Delete {
            get {
                object obj = ResourceManager.GetObject("Delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DELETE_MISSION {
            get {
                return ResourceManager.GetString("DELETE_MISSION", resourceCulture);
            }
        }
        
        internal static string DELETE_PERMISSIONS_GROUP_QUESTION {
            get {
                return ResourceManager.GetString("DELETE_PERMISSIONS_GROUP_QUESTION", resourceCulture);
            }
        }
        
        internal static string DELETE_SELECTED_ROWS {
            get {
                return ResourceManager.GetString("DELETE_SELECTED_ROWS", resourceCulture);
            }
        }
        
        internal static string DEPOSIT_LIMITS_FOR_PLAYER {
            get {
                return ResourceManager.GetString("DEPOSIT_LIMITS_FOR_PLAYER", resourceCulture);
            }
        }
        
        internal static string DEPOSIT_LIMITS_SETTINGS_GROUP_CAPTION {
            get {
                return ResourceManager.GetString("DEPOSIT_LIMITS_SETTINGS_GROUP_CAPTION", resourceCulture);
            }
        }
        
        internal static string DETAILED_HISTORY_CAPTION {
            get {
                return ResourceManager.GetString("DETAILED_HISTORY_CAPTION", resourceCulture);
            }
        }
        
        internal static string DETAILED_HISTORY_CAPTION_FOR_TOURNAMENT {
            get {
                return ResourceManager.GetString("DETAILED_HISTORY_CAPTION_FOR_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string DIALOG_CAPTION_ADJUST_REVENUE {
            get {
                return ResourceManager.GetString("DIALOG_CAPTION_ADJUST_REVENUE", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap dialog_info_32 {
            get {
                object obj = ResourceManager.GetObject("dialog_info_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DISABLE_SETTINGS {
            get {
                return ResourceManager.GetString("DISABLE_SETTINGS", resourceCulture);
            }
        }
        
        internal static string DISABLE_SNG_WARNING {
            get {
                return ResourceManager.GetString("DISABLE_SNG_WARNING", resourceCulture);
            }
        }
        
        internal static string DISABLE_TOURNAMENT_WARNING {
            get {
                return ResourceManager.GetString("DISABLE_TOURNAMENT_WARNING", resourceCulture);
            }
        }
        
        internal static string DISABLE_WINDFALL_WARNING {
            get {
                return ResourceManager.GetString("DISABLE_WINDFALL_WARNING", resourceCulture);
            }
        }
        
        internal static string DISABLED {
            get {
                return ResourceManager.GetString("DISABLED", resourceCulture);
            }
        }
        
        internal static string DISALLOW_CHAT {
            get {
                return ResourceManager.GetString("DISALLOW_CHAT", resourceCulture);
            }
        }
        
        internal static string DO_NOT_HIGHLIGHT {
            get {
                return ResourceManager.GetString("DO_NOT_HIGHLIGHT", resourceCulture);
            }
        }
        
        internal static string DO_YOU_WANT_FOR_SELECTED_PLAYERS {
            get {
                return ResourceManager.GetString("DO_YOU_WANT_FOR_SELECTED_PLAYERS", resourceCulture);
            }
        }
        
        internal static string EACH_PLAYER_CAN_USE {
            get {
                return ResourceManager.GetString("EACH_PLAYER_CAN_USE", resourceCulture);
            }
        }
        
        internal static string EDIT_ACCESS_RULE {
            get {
                return ResourceManager.GetString("EDIT_ACCESS_RULE", resourceCulture);
            }
        }
        
        internal static string EDIT_BAD_BEAT_JACKPOT {
            get {
                return ResourceManager.GetString("EDIT_BAD_BEAT_JACKPOT", resourceCulture);
            }
        }
        
        internal static string EDIT_CHINESE_POKER_SIT_N_GO {
            get {
                return ResourceManager.GetString("EDIT_CHINESE_POKER_SIT_N_GO", resourceCulture);
            }
        }
        
        internal static string EDIT_CHINESE_POKER_TABLE_GROUP {
            get {
                return ResourceManager.GetString("EDIT_CHINESE_POKER_TABLE_GROUP", resourceCulture);
            }
        }
        
        internal static string EDIT_CHINESE_POKER_TOURNAMENT {
            get {
                return ResourceManager.GetString("EDIT_CHINESE_POKER_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string EDIT_COMMON_P2P_TRANSFER_LIMITS {
            get {
                return ResourceManager.GetString("EDIT_COMMON_P2P_TRANSFER_LIMITS", resourceCulture);
            }
        }
        
        internal static string EDIT_CONTEST_PAYTABLE {
            get {
                return ResourceManager.GetString("EDIT_CONTEST_PAYTABLE", resourceCulture);
            }
        }
        
        internal static string EDIT_CONTEST_SETTING {
            get {
                return ResourceManager.GetString("EDIT_CONTEST_SETTING", resourceCulture);
            }
        }
        
        internal static string EDIT_EMAIL_TEMPLATE {
            get {
                return ResourceManager.GetString("EDIT_EMAIL_TEMPLATE", resourceCulture);
            }
        }
        
        internal static string EDIT_GAME_MACHINE_SETTING {
            get {
                return ResourceManager.GetString("EDIT_GAME_MACHINE_SETTING", resourceCulture);
            }
        }
        
        internal static string EDIT_GAMES_SETTINGS {
            get {
                return ResourceManager.GetString("EDIT_GAMES_SETTINGS", resourceCulture);
            }
        }
        
        internal static string EDIT_LIVE_SATELLITE_TOURNAMENT {
            get {
                return ResourceManager.GetString("EDIT_LIVE_SATELLITE_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string EDIT_LIVE_TOURNAMENT {
            get {
                return ResourceManager.GetString("EDIT_LIVE_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string EDIT_MEDAL_DIALOG {
            get {
                return ResourceManager.GetString("EDIT_MEDAL_DIALOG", resourceCulture);
            }
        }
        
        internal static string EDIT_MISSION {
            get {
                return ResourceManager.GetString("EDIT_MISSION", resourceCulture);
            }
        }
        
        internal static string EDIT_NOTIFICATION {
            get {
                return ResourceManager.GetString("EDIT_NOTIFICATION", resourceCulture);
            }
        }
        
        internal static string EDIT_P2P_TRANSFER_LIMITS {
            get {
                return ResourceManager.GetString("EDIT_P2P_TRANSFER_LIMITS", resourceCulture);
            }
        }
        
        internal static string EDIT_PARTICIPANTS_RANGES {
            get {
                return ResourceManager.GetString("EDIT_PARTICIPANTS_RANGES", resourceCulture);
            }
        }
        
        internal static string EDIT_PAYMENT_SYSTEM_FORM_CAPTION {
            get {
                return ResourceManager.GetString("EDIT_PAYMENT_SYSTEM_FORM_CAPTION", resourceCulture);
            }
        }
        
        internal static string EDIT_PAYOUT_TABLE {
            get {
                return ResourceManager.GetString("EDIT_PAYOUT_TABLE", resourceCulture);
            }
        }
        
        internal static string EDIT_PLAYER_LIMITS {
            get {
                return ResourceManager.GetString("EDIT_PLAYER_LIMITS", resourceCulture);
            }
        }
        
        internal static string EDIT_POKER_LEVEL_STRUCTURE {
            get {
                return ResourceManager.GetString("EDIT_POKER_LEVEL_STRUCTURE", resourceCulture);
            }
        }
        
        internal static string EDIT_POKER_SATELLITE_SERIES {
            get {
                return ResourceManager.GetString("EDIT_POKER_SATELLITE_SERIES", resourceCulture);
            }
        }
        
        internal static string EDIT_POKER_SATELLITE_SIT_N_GO {
            get {
                return ResourceManager.GetString("EDIT_POKER_SATELLITE_SIT_N_GO", resourceCulture);
            }
        }
        
        internal static string EDIT_POKER_SATELLITE_TOURNAMENT {
            get {
                return ResourceManager.GetString("EDIT_POKER_SATELLITE_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string EDIT_POKER_WINDFALL {
            get {
                return ResourceManager.GetString("EDIT_POKER_WINDFALL", resourceCulture);
            }
        }
        
        internal static string EDIT_PROMOTION {
            get {
                return ResourceManager.GetString("EDIT_PROMOTION", resourceCulture);
            }
        }
        
        internal static string EDIT_PROMOTIONAL_CODE {
            get {
                return ResourceManager.GetString("EDIT_PROMOTIONAL_CODE", resourceCulture);
            }
        }
        
        internal static string EDIT_RAKE_STRUCTURE {
            get {
                return ResourceManager.GetString("EDIT_RAKE_STRUCTURE", resourceCulture);
            }
        }
        
        internal static string EDIT_REGISTRATION_SETTINGS {
            get {
                return ResourceManager.GetString("EDIT_REGISTRATION_SETTINGS", resourceCulture);
            }
        }
        
        internal static string EDIT_ROLE {
            get {
                return ResourceManager.GetString("EDIT_ROLE", resourceCulture);
            }
        }
        
        internal static string EDIT_SETTING {
            get {
                return ResourceManager.GetString("EDIT_SETTING", resourceCulture);
            }
        }
        
        internal static string EDIT_SIT_N_GO {
            get {
                return ResourceManager.GetString("EDIT_SIT_N_GO", resourceCulture);
            }
        }
        
        internal static string EDIT_SUBSCRIPTION_OPTION {
            get {
                return ResourceManager.GetString("EDIT_SUBSCRIPTION_OPTION", resourceCulture);
            }
        }
        
        internal static string EDIT_TOURNAMENT {
            get {
                return ResourceManager.GetString("EDIT_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string EDIT_TOURNAMENT_JACKPOT {
            get {
                return ResourceManager.GetString("EDIT_TOURNAMENT_JACKPOT", resourceCulture);
            }
        }
        
        internal static string EDIT_WINNERS_RANGE {
            get {
                return ResourceManager.GetString("EDIT_WINNERS_RANGE", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap EmailNotVerified {
            get {
                object obj = ResourceManager.GetObject("EmailNotVerified", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EmailVerified {
            get {
                object obj = ResourceManager.GetObject("EmailVerified", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ENABLE_SETTINGS {
            get {
                return ResourceManager.GetString("ENABLE_SETTINGS", resourceCulture);
            }
        }
        
        internal static string ENABLE_TOURNAMENT_SCHEDULE {
            get {
                return ResourceManager.GetString("ENABLE_TOURNAMENT_SCHEDULE", resourceCulture);
            }
        }
        
        internal static string ENABLED {
            get {
                return ResourceManager.GetString("ENABLED", resourceCulture);
            }
        }
        
        internal static string ENTRIES_CAN_BE_LESS_THAN_SEATS {
            get {
                return ResourceManager.GetString("ENTRIES_CAN_BE_LESS_THAN_SEATS", resourceCulture);
            }
        }
        
        internal static string ENTRIES_CANT_BE_NULL {
            get {
                return ResourceManager.GetString("ENTRIES_CANT_BE_NULL", resourceCulture);
            }
        }
        
        internal static string ERR_ADJUSTMENT_NULL {
            get {
                return ResourceManager.GetString("ERR_ADJUSTMENT_NULL", resourceCulture);
            }
        }
        
        internal static string ERR_BAN_MINUTES_NULL {
            get {
                return ResourceManager.GetString("ERR_BAN_MINUTES_NULL", resourceCulture);
            }
        }
        
        internal static string ERR_LOAD_DETAILED_HAND_HISTORY {
            get {
                return ResourceManager.GetString("ERR_LOAD_DETAILED_HAND_HISTORY", resourceCulture);
            }
        }
        
        internal static string ERR_LOAD_STATISTIC {
            get {
                return ResourceManager.GetString("ERR_LOAD_STATISTIC", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap error {
            get {
                object obj = ResourceManager.GetObject("error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ERROR_CANT_LOAD_PAYOUT_TABLES {
            get {
                return ResourceManager.GetString("ERROR_CANT_LOAD_PAYOUT_TABLES", resourceCulture);
            }
        }
        
        internal static string ERROR_CANT_LOAD_STRUCTURES {
            get {
                return ResourceManager.GetString("ERROR_CANT_LOAD_STRUCTURES", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon error_icon {
            get {
                object obj = ResourceManager.GetObject("error_icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string ERROR_LOADING_AGENT_GROSS_REVENUE_PERCENTS {
            get {
                return ResourceManager.GetString("ERROR_LOADING_AGENT_GROSS_REVENUE_PERCENTS", resourceCulture);
            }
        }
        
        internal static string EVENT {
            get {
                return ResourceManager.GetString("EVENT", resourceCulture);
            }
        }
        
        internal static string EXCHANGE_IS_NOT_AVAILABLE_SOME_TICKET_CHANGED_THEIR_STATUS {
            get {
                return ResourceManager.GetString("EXCHANGE_IS_NOT_AVAILABLE_SOME_TICKET_CHANGED_THEIR_STATUS", resourceCulture);
            }
        }
        
        internal static string EXCHANGE_IS_NOT_AVAILABLE_SOME_TICKET_WAS {
            get {
                return ResourceManager.GetString("EXCHANGE_IS_NOT_AVAILABLE_SOME_TICKET_WAS", resourceCulture);
            }
        }
        
        internal static string EXCLUDE_FROM_PLAYERGROUPS {
            get {
                return ResourceManager.GetString("EXCLUDE_FROM_PLAYERGROUPS", resourceCulture);
            }
        }
        
        internal static string FILE_LOADED_SUCCESSFULLY {
            get {
                return ResourceManager.GetString("FILE_LOADED_SUCCESSFULLY", resourceCulture);
            }
        }
        
        internal static string FILE_NAME_LENGTH_MUST_BE_LESS_THAN {
            get {
                return ResourceManager.GetString("FILE_NAME_LENGTH_MUST_BE_LESS_THAN", resourceCulture);
            }
        }
        
        internal static string FILE_NOT_FOUND {
            get {
                return ResourceManager.GetString("FILE_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string FILE_SIZE_IS_TOO_LARGE {
            get {
                return ResourceManager.GetString("FILE_SIZE_IS_TOO_LARGE", resourceCulture);
            }
        }
        
        internal static string FILE_SIZE_MUST_BE_LESS_THAN {
            get {
                return ResourceManager.GetString("FILE_SIZE_MUST_BE_LESS_THAN", resourceCulture);
            }
        }
        
        internal static string FINISH_LOTTERY_Q {
            get {
                return ResourceManager.GetString("FINISH_LOTTERY_Q", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap flag_suspicious {
            get {
                object obj = ResourceManager.GetObject("flag_suspicious", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap flag_triangle_down_red {
            get {
                object obj = ResourceManager.GetObject("flag_triangle_down_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap flag_triangle_up_green {
            get {
                object obj = ResourceManager.GetObject("flag_triangle_up_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string FOR_EVERY_CONTEST {
            get {
                return ResourceManager.GetString("FOR_EVERY_CONTEST", resourceCulture);
            }
        }
        
        internal static string FREEROLL {
            get {
                return ResourceManager.GetString("FREEROLL", resourceCulture);
            }
        }
        
        internal static string GAME_PARAMETERS {
            get {
                return ResourceManager.GetString("GAME_PARAMETERS", resourceCulture);
            }
        }
        
        internal static string GAMES_FILTER {
            get {
                return ResourceManager.GetString("GAMES_FILTER", resourceCulture);
            }
        }
        
        internal static string GAMES_FILTER_TOOLTIP {
            get {
                return ResourceManager.GetString("GAMES_FILTER_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string GEO_IP_LIST {
            get {
                return ResourceManager.GetString("GEO_IP_LIST", resourceCulture);
            }
        }
        
        internal static string GIVE_BONUS {
            get {
                return ResourceManager.GetString("GIVE_BONUS", resourceCulture);
            }
        }
        
        internal static string GIVE_BONUS_AND_SEND_MAIL {
            get {
                return ResourceManager.GetString("GIVE_BONUS_AND_SEND_MAIL", resourceCulture);
            }
        }
        
        internal static string GTD {
            get {
                return ResourceManager.GetString("GTD", resourceCulture);
            }
        }
        
        internal static string GUARANTEED_PRIZE_BUYIN {
            get {
                return ResourceManager.GetString("GUARANTEED_PRIZE_BUYIN", resourceCulture);
            }
        }
        
        internal static string GUARANTEED_PRIZE_IS_LOWER_TICKET_UP {
            get {
                return ResourceManager.GetString("GUARANTEED_PRIZE_IS_LOWER_TICKET_UP", resourceCulture);
            }
        }
        
        internal static string HAND_HISTORY_IS_ARCHIVED {
            get {
                return ResourceManager.GetString("HAND_HISTORY_IS_ARCHIVED", resourceCulture);
            }
        }
        
        internal static string HAS_NO_CAMPAIGNS_TO_REFER {
            get {
                return ResourceManager.GetString("HAS_NO_CAMPAIGNS_TO_REFER", resourceCulture);
            }
        }
        
        internal static string HIGH_STAKE_CANT_BE_LESS_THAN_LOW_STAKE {
            get {
                return ResourceManager.GetString("HIGH_STAKE_CANT_BE_LESS_THAN_LOW_STAKE", resourceCulture);
            }
        }
        
        internal static string HIGHLIGHT_GAMES_IN_LIST {
            get {
                return ResourceManager.GetString("HIGHLIGHT_GAMES_IN_LIST", resourceCulture);
            }
        }
        
        internal static string HIGHLIGHT_GAMES_IN_LIST_TOOLTIP {
            get {
                return ResourceManager.GetString("HIGHLIGHT_GAMES_IN_LIST_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string HOUSE {
            get {
                return ResourceManager.GetString("HOUSE", resourceCulture);
            }
        }
        
        internal static string HOUSE_EXPENSIVE_ITEM {
            get {
                return ResourceManager.GetString("HOUSE_EXPENSIVE_ITEM", resourceCulture);
            }
        }
        
        internal static string HOUSE_REVENUE_ITEM {
            get {
                return ResourceManager.GetString("HOUSE_REVENUE_ITEM", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Image {
            get {
                object obj = ResourceManager.GetObject("Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string IMAGE_EXIST_AND_SIZE_VALIDATION {
            get {
                return ResourceManager.GetString("IMAGE_EXIST_AND_SIZE_VALIDATION", resourceCulture);
            }
        }
        
        internal static string IMAGE_FILE_IN_UNSUPPORTED_FORMAT {
            get {
                return ResourceManager.GetString("IMAGE_FILE_IN_UNSUPPORTED_FORMAT", resourceCulture);
            }
        }
        
        internal static string IMAGE_SIZE_VALIDATION {
            get {
                return ResourceManager.GetString("IMAGE_SIZE_VALIDATION", resourceCulture);
            }
        }
        
        internal static string IMPORT_BOTS {
            get {
                return ResourceManager.GetString("IMPORT_BOTS", resourceCulture);
            }
        }
        
        internal static string IMPORT_COMPLETED_SUCCESSFULLY {
            get {
                return ResourceManager.GetString("IMPORT_COMPLETED_SUCCESSFULLY", resourceCulture);
            }
        }
        
        internal static string IMPORT_LIST {
            get {
                return ResourceManager.GetString("IMPORT_LIST", resourceCulture);
            }
        }
        
        internal static string IMPORT_OPERATIONS {
            get {
                return ResourceManager.GetString("IMPORT_OPERATIONS", resourceCulture);
            }
        }
        
        internal static string IMPORT_PLAYERS {
            get {
                return ResourceManager.GetString("IMPORT_PLAYERS", resourceCulture);
            }
        }
        
        internal static string INCLUDE_TO_PLAYER_GROUPS {
            get {
                return ResourceManager.GetString("INCLUDE_TO_PLAYER_GROUPS", resourceCulture);
            }
        }
        
        internal static string INCORRECT_DATA_FOUND {
            get {
                return ResourceManager.GetString("INCORRECT_DATA_FOUND", resourceCulture);
            }
        }
        
        internal static string INCREASE_AMOUNT_TO_INITIAL_AMOUNT {
            get {
                return ResourceManager.GetString("INCREASE_AMOUNT_TO_INITIAL_AMOUNT", resourceCulture);
            }
        }
        
        internal static string INDIVIDUAL_FOR_EACH {
            get {
                return ResourceManager.GetString("INDIVIDUAL_FOR_EACH", resourceCulture);
            }
        }
        
        internal static string INDIVIDUAL_PASSWORD_WILL_GENERATED {
            get {
                return ResourceManager.GetString("INDIVIDUAL_PASSWORD_WILL_GENERATED", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap info {
            get {
                object obj = ResourceManager.GetObject("info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string INSERT_RANGE_CONDITIONS_FROM_VALUE {
            get {
                return ResourceManager.GetString("INSERT_RANGE_CONDITIONS_FROM_VALUE", resourceCulture);
            }
        }
        
        internal static string INSERT_RANGE_CONDITIONS_TO_VALUE {
            get {
                return ResourceManager.GetString("INSERT_RANGE_CONDITIONS_TO_VALUE", resourceCulture);
            }
        }
        
        internal static string INSERT_ROW_BELOW {
            get {
                return ResourceManager.GetString("INSERT_ROW_BELOW", resourceCulture);
            }
        }
        
        internal static string INSTANT_PRIZE_MUST_BE_SPECIFIED {
            get {
                return ResourceManager.GetString("INSTANT_PRIZE_MUST_BE_SPECIFIED", resourceCulture);
            }
        }
        
        internal static string INVALID_TICKET {
            get {
                return ResourceManager.GetString("INVALID_TICKET", resourceCulture);
            }
        }
        
        internal static string INVISIBLE_ON_SITE {
            get {
                return ResourceManager.GetString("INVISIBLE_ON_SITE", resourceCulture);
            }
        }
        
        internal static string IS_EMPTY {
            get {
                return ResourceManager.GetString("IS_EMPTY", resourceCulture);
            }
        }
        
        internal static string IS_NOT_FOUND {
            get {
                return ResourceManager.GetString("IS_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string ISSUE_CREDIT {
            get {
                return ResourceManager.GetString("ISSUE_CREDIT", resourceCulture);
            }
        }
        
        internal static string KICK_INACTIVE_SETTINGS_BOOST {
            get {
                return ResourceManager.GetString("KICK_INACTIVE_SETTINGS_BOOST", resourceCulture);
            }
        }
        
        internal static string KICK_INACTIVE_SETTINGS_BOOST_TOOLTIP {
            get {
                return ResourceManager.GetString("KICK_INACTIVE_SETTINGS_BOOST_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string KICK_INACTIVE_SETTINGS_TOOLTIP {
            get {
                return ResourceManager.GetString("KICK_INACTIVE_SETTINGS_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string KNOCKOUT_BOUNTY_MUST_BE_POSITIVE {
            get {
                return ResourceManager.GetString("KNOCKOUT_BOUNTY_MUST_BE_POSITIVE", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap knowledgebasearticle {
            get {
                object obj = ResourceManager.GetObject("knowledgebasearticle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LATE_REGISTRATION_IS_NOT_AVAILABLE_FOR_SHOOTOUT_TOURNAMENT {
            get {
                return ResourceManager.GetString("LATE_REGISTRATION_IS_NOT_AVAILABLE_FOR_SHOOTOUT_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string LBP_TABLE_FOR_X_SEATS_TOURNAMENTS {
            get {
                return ResourceManager.GetString("LBP_TABLE_FOR_X_SEATS_TOURNAMENTS", resourceCulture);
            }
        }
        
        internal static string LEADERBOARD_PAYOUT_LIMIT_TOOLTIP {
            get {
                return ResourceManager.GetString("LEADERBOARD_PAYOUT_LIMIT_TOOLTIP", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap legend {
            get {
                object obj = ResourceManager.GetObject("legend", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LEVEL_LENGTH_CANT_BE_NULL {
            get {
                return ResourceManager.GetString("LEVEL_LENGTH_CANT_BE_NULL", resourceCulture);
            }
        }
        
        internal static string LEVELS_BEFORE_BREAK_CANT_BE_NULL {
            get {
                return ResourceManager.GetString("LEVELS_BEFORE_BREAK_CANT_BE_NULL", resourceCulture);
            }
        }
        
        internal static string LOAD_FILTER_FROM_CLIPBOARD_HELP {
            get {
                return ResourceManager.GetString("LOAD_FILTER_FROM_CLIPBOARD_HELP", resourceCulture);
            }
        }
        
        internal static string LOAD_FILTER_FROM_FILE_HELP {
            get {
                return ResourceManager.GetString("LOAD_FILTER_FROM_FILE_HELP", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap loader {
            get {
                object obj = ResourceManager.GetObject("loader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LOCK_LOGIN {
            get {
                return ResourceManager.GetString("LOCK_LOGIN", resourceCulture);
            }
        }
        
        internal static string LOCK_PLAYER {
            get {
                return ResourceManager.GetString("LOCK_PLAYER", resourceCulture);
            }
        }
        
        internal static string LOCK_PLAYER_LOGIN_STATUS {
            get {
                return ResourceManager.GetString("LOCK_PLAYER_LOGIN_STATUS", resourceCulture);
            }
        }
        
        internal static string LOCK_PLAYERS {
            get {
                return ResourceManager.GetString("LOCK_PLAYERS", resourceCulture);
            }
        }
        
        internal static string LOCKED_PLAYERS_WONT_BE_CHANGED {
            get {
                return ResourceManager.GetString("LOCKED_PLAYERS_WONT_BE_CHANGED", resourceCulture);
            }
        }
        
        internal static string LOTTERY_IS_UNAVAILABLE {
            get {
                return ResourceManager.GetString("LOTTERY_IS_UNAVAILABLE", resourceCulture);
            }
        }
        
        internal static string LOTTERY_NOT_AVAILABLE_FOR_FACE {
            get {
                return ResourceManager.GetString("LOTTERY_NOT_AVAILABLE_FOR_FACE", resourceCulture);
            }
        }
        
        internal static string LOW_STAKE_CANT_BE_NEGATIVE {
            get {
                return ResourceManager.GetString("LOW_STAKE_CANT_BE_NEGATIVE", resourceCulture);
            }
        }
        
        internal static string LOW_STAKE_MUST_BE_LESS_HIGH_STAKE {
            get {
                return ResourceManager.GetString("LOW_STAKE_MUST_BE_LESS_HIGH_STAKE", resourceCulture);
            }
        }
        
        internal static string MAINTAIN_LEVEL_COMP_POINTS_WARNING {
            get {
                return ResourceManager.GetString("MAINTAIN_LEVEL_COMP_POINTS_WARNING", resourceCulture);
            }
        }
        
        internal static string MAKE_DEAL_TIMEOUT_CANT_BE_LESS_THAN {
            get {
                return ResourceManager.GetString("MAKE_DEAL_TIMEOUT_CANT_BE_LESS_THAN", resourceCulture);
            }
        }
        
        internal static string MANUAL_DEPOSIT_IS_CANCELLED {
            get {
                return ResourceManager.GetString("MANUAL_DEPOSIT_IS_CANCELLED", resourceCulture);
            }
        }
        
        internal static string MASS_TOKENS_TRANSFER {
            get {
                return ResourceManager.GetString("MASS_TOKENS_TRANSFER", resourceCulture);
            }
        }
        
        internal static string MAX_BUYIN_MUST_BE_NOT_LESS_MAX_BUIYIN {
            get {
                return ResourceManager.GetString("MAX_BUYIN_MUST_BE_NOT_LESS_MAX_BUIYIN", resourceCulture);
            }
        }
        
        internal static string MAX_ENTRIES_CAN_BE_LESS_THAN_SEATS {
            get {
                return ResourceManager.GetString("MAX_ENTRIES_CAN_BE_LESS_THAN_SEATS", resourceCulture);
            }
        }
        
        internal static string MAX_ENTRIES_CANT_BE_LESS_THAN_ENTRIES {
            get {
                return ResourceManager.GetString("MAX_ENTRIES_CANT_BE_LESS_THAN_ENTRIES", resourceCulture);
            }
        }
        
        internal static string MAX_ENTRIES_CANT_BE_NULL {
            get {
                return ResourceManager.GetString("MAX_ENTRIES_CANT_BE_NULL", resourceCulture);
            }
        }
        
        internal static string MAX_PLAYERS_CAN_BE_LESS_THAN_SEATS {
            get {
                return ResourceManager.GetString("MAX_PLAYERS_CAN_BE_LESS_THAN_SEATS", resourceCulture);
            }
        }
        
        internal static string MAX_PLAYERS_CANT_BE_LESS_MIN_PLAYERS {
            get {
                return ResourceManager.GetString("MAX_PLAYERS_CANT_BE_LESS_MIN_PLAYERS", resourceCulture);
            }
        }
        
        internal static string MAX_PLAYERS_CANT_BE_NULL {
            get {
                return ResourceManager.GetString("MAX_PLAYERS_CANT_BE_NULL", resourceCulture);
            }
        }
        
        internal static string MAX_PLAYERS_TOOLTIP_SIT_N_GO {
            get {
                return ResourceManager.GetString("MAX_PLAYERS_TOOLTIP_SIT_N_GO", resourceCulture);
            }
        }
        
        internal static string MAX_PLAYERS_TOOLTIP_TOURNAMENT {
            get {
                return ResourceManager.GetString("MAX_PLAYERS_TOOLTIP_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string MAX_RAKE_PER_VALIDATION {
            get {
                return ResourceManager.GetString("MAX_RAKE_PER_VALIDATION", resourceCulture);
            }
        }
        
        internal static string MAX_REBUYS_MUST_BE_POSITIVE {
            get {
                return ResourceManager.GetString("MAX_REBUYS_MUST_BE_POSITIVE", resourceCulture);
            }
        }
        
        internal static string MESSAGE_FOR_PLAYERS {
            get {
                return ResourceManager.GetString("MESSAGE_FOR_PLAYERS", resourceCulture);
            }
        }
        
        internal static string MESSAGE_NEWS_TEXT_SHOULD_PRESENT_FOR_ONE_LANGUAGE {
            get {
                return ResourceManager.GetString("MESSAGE_NEWS_TEXT_SHOULD_PRESENT_FOR_ONE_LANGUAGE", resourceCulture);
            }
        }
        
        internal static string MI_MAKE_PAYMENT {
            get {
                return ResourceManager.GetString("MI_MAKE_PAYMENT", resourceCulture);
            }
        }
        
        internal static string MIN_BUYIN_AND_MAX_BUYIN_CANT_BE_NEGATIVE {
            get {
                return ResourceManager.GetString("MIN_BUYIN_AND_MAX_BUYIN_CANT_BE_NEGATIVE", resourceCulture);
            }
        }
        
        internal static string MIN_BUYIN_CANT_BE_LESS_THAN_MIN_STAKE {
            get {
                return ResourceManager.GetString("MIN_BUYIN_CANT_BE_LESS_THAN_MIN_STAKE", resourceCulture);
            }
        }
        
        internal static string MIN_BUYIN_CANT_BE_NEGATIVE {
            get {
                return ResourceManager.GetString("MIN_BUYIN_CANT_BE_NEGATIVE", resourceCulture);
            }
        }
        
        internal static string MIN_BUYIN_MUST_BE_LESS_MAX_BUIYIN {
            get {
                return ResourceManager.GetString("MIN_BUYIN_MUST_BE_LESS_MAX_BUIYIN", resourceCulture);
            }
        }
        
        internal static string MIN_BUYIN_MUST_BE_NOT_LESS_THAN_ANTE {
            get {
                return ResourceManager.GetString("MIN_BUYIN_MUST_BE_NOT_LESS_THAN_ANTE", resourceCulture);
            }
        }
        
        internal static string MIN_BUYIN_MUST_BE_NOT_LESS_THAN_LOW_STAKE {
            get {
                return ResourceManager.GetString("MIN_BUYIN_MUST_BE_NOT_LESS_THAN_LOW_STAKE", resourceCulture);
            }
        }
        
        internal static string MIN_ENTRIES_CANT_BE_NULL {
            get {
                return ResourceManager.GetString("MIN_ENTRIES_CANT_BE_NULL", resourceCulture);
            }
        }
        
        internal static string MIN_PLAYERS_CANT_BE_NULL {
            get {
                return ResourceManager.GetString("MIN_PLAYERS_CANT_BE_NULL", resourceCulture);
            }
        }
        
        internal static string MIN_PLAYERS_TOOLTIP_SIT_N_GO {
            get {
                return ResourceManager.GetString("MIN_PLAYERS_TOOLTIP_SIT_N_GO", resourceCulture);
            }
        }
        
        internal static string MIN_PLAYERS_TOOLTIP_TOURNAMENT {
            get {
                return ResourceManager.GetString("MIN_PLAYERS_TOOLTIP_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap move_down {
            get {
                object obj = ResourceManager.GetObject("move_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap move_up {
            get {
                object obj = ResourceManager.GetObject("move_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MULTIPLE_KNOCKOUT_IS_NOT_AVAILABLE_FOR_SHOOTOUT_TOURNAMENT {
            get {
                return ResourceManager.GetString("MULTIPLE_KNOCKOUT_IS_NOT_AVAILABLE_FOR_SHOOTOUT_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string MULTIPLE_KNOCKOUT_ONLY_FOR_REBUY {
            get {
                return ResourceManager.GetString("MULTIPLE_KNOCKOUT_ONLY_FOR_REBUY", resourceCulture);
            }
        }
        
        internal static string MULTY_ENTRY_RE_ENTRY_TOURNAMENT_SHOOTOUT_ERROR {
            get {
                return ResourceManager.GetString("MULTY_ENTRY_RE_ENTRY_TOURNAMENT_SHOOTOUT_ERROR", resourceCulture);
            }
        }
        
        internal static string MULTY_ENTRY_STT_N_GO_PLAYERS_ERROR {
            get {
                return ResourceManager.GetString("MULTY_ENTRY_STT_N_GO_PLAYERS_ERROR", resourceCulture);
            }
        }
        
        internal static string MULTY_ENTRY_TOURNAMENT_CANT_BE_BOOST {
            get {
                return ResourceManager.GetString("MULTY_ENTRY_TOURNAMENT_CANT_BE_BOOST", resourceCulture);
            }
        }
        
        internal static string MULTY_ENTRY_TOURNAMENT_PAYOUT_TABLE_ERROR {
            get {
                return ResourceManager.GetString("MULTY_ENTRY_TOURNAMENT_PAYOUT_TABLE_ERROR", resourceCulture);
            }
        }
        
        internal static string MULTY_ENTRY_TOURNAMENT_PLAYERS_ERROR {
            get {
                return ResourceManager.GetString("MULTY_ENTRY_TOURNAMENT_PLAYERS_ERROR", resourceCulture);
            }
        }
        
        internal static string MUST_BE_GREATER_THAN_START_DATE {
            get {
                return ResourceManager.GetString("MUST_BE_GREATER_THAN_START_DATE", resourceCulture);
            }
        }
        
        internal static string MUST_BE_NAGETIVE {
            get {
                return ResourceManager.GetString("MUST_BE_NAGETIVE", resourceCulture);
            }
        }
        
        internal static string N_A {
            get {
                return ResourceManager.GetString("N_A", resourceCulture);
            }
        }
        
        internal static string NAME_CANT_BE_EMPTY {
            get {
                return ResourceManager.GetString("NAME_CANT_BE_EMPTY", resourceCulture);
            }
        }
        
        internal static string NAME_SHOULD_PRESENT_AT_LEAST_FOR_ONE_LANGUAGE {
            get {
                return ResourceManager.GetString("NAME_SHOULD_PRESENT_AT_LEAST_FOR_ONE_LANGUAGE", resourceCulture);
            }
        }
        
        internal static string NEW {
            get {
                return ResourceManager.GetString("NEW", resourceCulture);
            }
        }
        
        internal static string NEW_AGENT_PERMISSIONS_GROUP {
            get {
                return ResourceManager.GetString("NEW_AGENT_PERMISSIONS_GROUP", resourceCulture);
            }
        }
        
        internal static string NEW_POKER_TABLE_GROUP {
            get {
                return ResourceManager.GetString("NEW_POKER_TABLE_GROUP", resourceCulture);
            }
        }
        
        internal static string NEW_RUMMY_TABLE_GROUP {
            get {
                return ResourceManager.GetString("NEW_RUMMY_TABLE_GROUP", resourceCulture);
            }
        }
        
        internal static string NEW_SCHEDULE_WILL_APPLIED_TO_NEW_TOURNAMENTS {
            get {
                return ResourceManager.GetString("NEW_SCHEDULE_WILL_APPLIED_TO_NEW_TOURNAMENTS", resourceCulture);
            }
        }
        
        internal static string NO_BREAKS_AND_REBUYS_ALLOWED_BEFORE_1ST_BREAK_CANNOT_BE_USED_TOGETHER {
            get {
                return ResourceManager.GetString("NO_BREAKS_AND_REBUYS_ALLOWED_BEFORE_1ST_BREAK_CANNOT_BE_USED_TOGETHER", resourceCulture);
            }
        }
        
        internal static string NO_BREAKS_AND_REBUYS_FIRST_BREAK_CANNOT_BE_USED_TOGETHER {
            get {
                return ResourceManager.GetString("NO_BREAKS_AND_REBUYS_FIRST_BREAK_CANNOT_BE_USED_TOGETHER", resourceCulture);
            }
        }
        
        internal static string NO_COMBINATIONS_MATCH_CURRENT_FILTER {
            get {
                return ResourceManager.GetString("NO_COMBINATIONS_MATCH_CURRENT_FILTER", resourceCulture);
            }
        }
        
        internal static string NO_FILE_LOADED {
            get {
                return ResourceManager.GetString("NO_FILE_LOADED", resourceCulture);
            }
        }
        
        internal static string NO_MONTHS_SELECTED {
            get {
                return ResourceManager.GetString("NO_MONTHS_SELECTED", resourceCulture);
            }
        }
        
        internal static string NO_NEW_TOURNAMENTS_WITH_END_DATE {
            get {
                return ResourceManager.GetString("NO_NEW_TOURNAMENTS_WITH_END_DATE", resourceCulture);
            }
        }
        
        internal static string NO_WEEKS_TYPE_SELECTED {
            get {
                return ResourceManager.GetString("NO_WEEKS_TYPE_SELECTED", resourceCulture);
            }
        }
        
        internal static string NOT_ENOUGH_MONEY {
            get {
                return ResourceManager.GetString("NOT_ENOUGH_MONEY", resourceCulture);
            }
        }
        
        internal static string NOT_LOADED_TEMPLATES {
            get {
                return ResourceManager.GetString("NOT_LOADED_TEMPLATES", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap note_10x10 {
            get {
                object obj = ResourceManager.GetObject("note_10x10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NOTE_EXCLAMATION {
            get {
                return ResourceManager.GetString("NOTE_EXCLAMATION", resourceCulture);
            }
        }
        
        internal static string NULL_TEXT {
            get {
                return ResourceManager.GetString("NULL_TEXT", resourceCulture);
            }
        }
        
        internal static string OLD {
            get {
                return ResourceManager.GetString("OLD", resourceCulture);
            }
        }
        
        internal static string ONE_OR_MORE_REBUY_TYPE_MUST_BE_CHECKED {
            get {
                return ResourceManager.GetString("ONE_OR_MORE_REBUY_TYPE_MUST_BE_CHECKED", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Open {
            get {
                object obj = ResourceManager.GetObject("Open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string OPEN_HELP {
            get {
                return ResourceManager.GetString("OPEN_HELP", resourceCulture);
            }
        }
        
        internal static string OTHER_SETTINGS {
            get {
                return ResourceManager.GetString("OTHER_SETTINGS", resourceCulture);
            }
        }
        
        internal static string OTHER_SETTINGS_TOOLTIP {
            get {
                return ResourceManager.GetString("OTHER_SETTINGS_TOOLTIP", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap panel_delete_red_10 {
            get {
                object obj = ResourceManager.GetObject("panel_delete_red_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap paste_16x16 {
            get {
                object obj = ResourceManager.GetObject("paste_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PAUSE_MISSION {
            get {
                return ResourceManager.GetString("PAUSE_MISSION", resourceCulture);
            }
        }
        
        internal static string PAUSE_SELECTED_TOURNAMENTS {
            get {
                return ResourceManager.GetString("PAUSE_SELECTED_TOURNAMENTS", resourceCulture);
            }
        }
        
        internal static string PAUSE_TOURNAMENT {
            get {
                return ResourceManager.GetString("PAUSE_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string PAY_PRIZES {
            get {
                return ResourceManager.GetString("PAY_PRIZES", resourceCulture);
            }
        }
        
        internal static string PAYMENT_MEANS_DETAILS {
            get {
                return ResourceManager.GetString("PAYMENT_MEANS_DETAILS", resourceCulture);
            }
        }
        
        internal static string PAYMENT_MEANS_DETAILS_CASHOUT_TIME {
            get {
                return ResourceManager.GetString("PAYMENT_MEANS_DETAILS_CASHOUT_TIME", resourceCulture);
            }
        }
        
        internal static string PAYMENT_MEANS_DETAILS_WAS_CHANGED {
            get {
                return ResourceManager.GetString("PAYMENT_MEANS_DETAILS_WAS_CHANGED", resourceCulture);
            }
        }
        
        internal static string PAYOUT_TABLE_CANT_BE_EMPTY {
            get {
                return ResourceManager.GetString("PAYOUT_TABLE_CANT_BE_EMPTY", resourceCulture);
            }
        }
        
        internal static string PAYOUT_TABLE_CASH_PROPORTIONAL_TO_CHIPS_INFO {
            get {
                return ResourceManager.GetString("PAYOUT_TABLE_CASH_PROPORTIONAL_TO_CHIPS_INFO", resourceCulture);
            }
        }
        
        internal static string PAYOUT_TABLE_NAME_CANT_BE_EMPTY {
            get {
                return ResourceManager.GetString("PAYOUT_TABLE_NAME_CANT_BE_EMPTY", resourceCulture);
            }
        }
        
        internal static string PAYOUT_TABLE_ONLY_FOR_ROOT_TOURNAMENT {
            get {
                return ResourceManager.GetString("PAYOUT_TABLE_ONLY_FOR_ROOT_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string PAYOUT_TABLE_SUMMARY_IN_COLUMN_CANT_BE {
            get {
                return ResourceManager.GetString("PAYOUT_TABLE_SUMMARY_IN_COLUMN_CANT_BE", resourceCulture);
            }
        }
        
        internal static string PAYOUT_TABLE_TICKETS_FOR_SURVIVING_INFO {
            get {
                return ResourceManager.GetString("PAYOUT_TABLE_TICKETS_FOR_SURVIVING_INFO", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PhoneConfirmed {
            get {
                object obj = ResourceManager.GetObject("PhoneConfirmed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PhoneNotConfirmed {
            get {
                object obj = ResourceManager.GetObject("PhoneNotConfirmed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap player_active {
            get {
                object obj = ResourceManager.GetObject("player_active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap player_active_trusted {
            get {
                object obj = ResourceManager.GetObject("player_active_trusted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PLAYER_DEPOSIT_LIMIT_NOTE {
            get {
                return ResourceManager.GetString("PLAYER_DEPOSIT_LIMIT_NOTE", resourceCulture);
            }
        }
        
        internal static string PLAYER_DEPOSIT_LIMIT_NOTE_AMOUNT_ONLY {
            get {
                return ResourceManager.GetString("PLAYER_DEPOSIT_LIMIT_NOTE_AMOUNT_ONLY", resourceCulture);
            }
        }
        
        internal static string PLAYER_DEPOSIT_LIMIT_NOTE_NUMBER_ONLY {
            get {
                return ResourceManager.GetString("PLAYER_DEPOSIT_LIMIT_NOTE_NUMBER_ONLY", resourceCulture);
            }
        }
        
        internal static string PLAYER_DEPOSIT_LIMIT_NOTE_WITHOUT_AMOUNT {
            get {
                return ResourceManager.GetString("PLAYER_DEPOSIT_LIMIT_NOTE_WITHOUT_AMOUNT", resourceCulture);
            }
        }
        
        internal static string PLAYER_DEPOSIT_LIMIT_NOTE_WITHOUT_LIMIT {
            get {
                return ResourceManager.GetString("PLAYER_DEPOSIT_LIMIT_NOTE_WITHOUT_LIMIT", resourceCulture);
            }
        }
        
        internal static string PLAYER_DEPOSIT_LIMIT_NOTE_WITHOUT_NUMBER {
            get {
                return ResourceManager.GetString("PLAYER_DEPOSIT_LIMIT_NOTE_WITHOUT_NUMBER", resourceCulture);
            }
        }
        
        internal static string PLAYER_DEPOSIT_LIMIT_NOTE_WITHOUT_PERIOD {
            get {
                return ResourceManager.GetString("PLAYER_DEPOSIT_LIMIT_NOTE_WITHOUT_PERIOD", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap player_inactive {
            get {
                object obj = ResourceManager.GetObject("player_inactive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap player_inactive_trusted {
            get {
                object obj = ResourceManager.GetObject("player_inactive_trusted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap player_locked {
            get {
                object obj = ResourceManager.GetObject("player_locked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap player_locked_trusted {
            get {
                object obj = ResourceManager.GetObject("player_locked_trusted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap player_restricted {
            get {
                object obj = ResourceManager.GetObject("player_restricted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap player_restricted_trusted {
            get {
                object obj = ResourceManager.GetObject("player_restricted_trusted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PLAYERS_CAN_BE_LESS_THAN_SEATS {
            get {
                return ResourceManager.GetString("PLAYERS_CAN_BE_LESS_THAN_SEATS", resourceCulture);
            }
        }
        
        internal static string PLAYERS_CANT_BE_NULL {
            get {
                return ResourceManager.GetString("PLAYERS_CANT_BE_NULL", resourceCulture);
            }
        }
        
        internal static string PLEASE_ENTER_LINK_NAME {
            get {
                return ResourceManager.GetString("PLEASE_ENTER_LINK_NAME", resourceCulture);
            }
        }
        
        internal static string PLEASE_SPECIFY_LINK {
            get {
                return ResourceManager.GetString("PLEASE_SPECIFY_LINK", resourceCulture);
            }
        }
        
        internal static string PLEASE_UPLOAD_LIST_IN_THE_FORM_BELOW {
            get {
                return ResourceManager.GetString("PLEASE_UPLOAD_LIST_IN_THE_FORM_BELOW", resourceCulture);
            }
        }
        
        internal static string POKER_TABLE_GROUP {
            get {
                return ResourceManager.GetString("POKER_TABLE_GROUP", resourceCulture);
            }
        }
        
        internal static string POKER_TABLE_GROUP_FORM_FREE_SEATS_TOOLTIP {
            get {
                return ResourceManager.GetString("POKER_TABLE_GROUP_FORM_FREE_SEATS_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string POOL_NAME {
            get {
                return ResourceManager.GetString("POOL_NAME", resourceCulture);
            }
        }
        
        internal static string PREPAID_CARDS_IMPORTED_SUCCESSFULLY {
            get {
                return ResourceManager.GetString("PREPAID_CARDS_IMPORTED_SUCCESSFULLY", resourceCulture);
            }
        }
        
        internal static string PRIZE_POOL_LIMIT_MUST_BE_GREATER_THAN_OR_EQUAL_TO_INSTANT_PRIZE {
            get {
                return ResourceManager.GetString("PRIZE_POOL_LIMIT_MUST_BE_GREATER_THAN_OR_EQUAL_TO_INSTANT_PRIZE", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap promo_bonus_add {
            get {
                object obj = ResourceManager.GetObject("promo_bonus_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap promobonus_edit {
            get {
                object obj = ResourceManager.GetObject("promobonus_edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PROPOSED_DEAL_TIMEOUT_CANT_BE_LESS_THAN {
            get {
                return ResourceManager.GetString("PROPOSED_DEAL_TIMEOUT_CANT_BE_LESS_THAN", resourceCulture);
            }
        }
        
        internal static string Q_APPROVE_TRANSFER {
            get {
                return ResourceManager.GetString("Q_APPROVE_TRANSFER", resourceCulture);
            }
        }
        
        internal static string Q_AVATARS_ARE_GOING_TO_BE_APPROVED {
            get {
                return ResourceManager.GetString("Q_AVATARS_ARE_GOING_TO_BE_APPROVED", resourceCulture);
            }
        }
        
        internal static string Q_AVATARS_ARE_GOING_TO_BE_REJECTED {
            get {
                return ResourceManager.GetString("Q_AVATARS_ARE_GOING_TO_BE_REJECTED", resourceCulture);
            }
        }
        
        internal static string Q_CANCEL_BONUSES {
            get {
                return ResourceManager.GetString("Q_CANCEL_BONUSES", resourceCulture);
            }
        }
        
        internal static string Q_CANCEL_REQUEST {
            get {
                return ResourceManager.GetString("Q_CANCEL_REQUEST", resourceCulture);
            }
        }
        
        internal static string Q_CANCEL_SELECTED_ACTIVE_TOURNAMENTS {
            get {
                return ResourceManager.GetString("Q_CANCEL_SELECTED_ACTIVE_TOURNAMENTS", resourceCulture);
            }
        }
        
        internal static string Q_CANCEL_TRANSFER {
            get {
                return ResourceManager.GetString("Q_CANCEL_TRANSFER", resourceCulture);
            }
        }
        
        internal static string Q_CHANGE_SERIES_CURRENCY {
            get {
                return ResourceManager.GetString("Q_CHANGE_SERIES_CURRENCY", resourceCulture);
            }
        }
        
        internal static string Q_CLOSE_CURRENCY_EXCHANGE_RATES_FORM {
            get {
                return ResourceManager.GetString("Q_CLOSE_CURRENCY_EXCHANGE_RATES_FORM", resourceCulture);
            }
        }
        
        internal static string Q_COMMENT_DELETE {
            get {
                return ResourceManager.GetString("Q_COMMENT_DELETE", resourceCulture);
            }
        }
        
        internal static string Q_CONTINUE_TOURNAMENT {
            get {
                return ResourceManager.GetString("Q_CONTINUE_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string Q_DEACTIVATE_CONTEST {
            get {
                return ResourceManager.GetString("Q_DEACTIVATE_CONTEST", resourceCulture);
            }
        }
        
        internal static string Q_DEACTIVATE_PREPAID_CARDS {
            get {
                return ResourceManager.GetString("Q_DEACTIVATE_PREPAID_CARDS", resourceCulture);
            }
        }
        
        internal static string Q_DEL_CATEGORY {
            get {
                return ResourceManager.GetString("Q_DEL_CATEGORY", resourceCulture);
            }
        }
        
        internal static string Q_DEL_NEWS {
            get {
                return ResourceManager.GetString("Q_DEL_NEWS", resourceCulture);
            }
        }
        
        internal static string Q_DELETE_BANK_ACCOUNT_INFO {
            get {
                return ResourceManager.GetString("Q_DELETE_BANK_ACCOUNT_INFO", resourceCulture);
            }
        }
        
        internal static string Q_DELETE_CREDIT_CARD {
            get {
                return ResourceManager.GetString("Q_DELETE_CREDIT_CARD", resourceCulture);
            }
        }
        
        internal static string Q_DELETE_GAME_PRESET {
            get {
                return ResourceManager.GetString("Q_DELETE_GAME_PRESET", resourceCulture);
            }
        }
        
        internal static string Q_DELETE_MEDAL {
            get {
                return ResourceManager.GetString("Q_DELETE_MEDAL", resourceCulture);
            }
        }
        
        internal static string Q_DELETE_MISSION {
            get {
                return ResourceManager.GetString("Q_DELETE_MISSION", resourceCulture);
            }
        }
        
        internal static string Q_DELETE_PAYTABLE_TEMPLATE {
            get {
                return ResourceManager.GetString("Q_DELETE_PAYTABLE_TEMPLATE", resourceCulture);
            }
        }
        
        internal static string Q_DELETE_REPORT {
            get {
                return ResourceManager.GetString("Q_DELETE_REPORT", resourceCulture);
            }
        }
        
        internal static string Q_DELETE_ROLE {
            get {
                return ResourceManager.GetString("Q_DELETE_ROLE", resourceCulture);
            }
        }
        
        internal static string Q_DELETE_SERVER {
            get {
                return ResourceManager.GetString("Q_DELETE_SERVER", resourceCulture);
            }
        }
        
        internal static string Q_DELETE_TOURNAMENT_TICKETS {
            get {
                return ResourceManager.GetString("Q_DELETE_TOURNAMENT_TICKETS", resourceCulture);
            }
        }
        
        internal static string Q_DISABLE_POOL {
            get {
                return ResourceManager.GetString("Q_DISABLE_POOL", resourceCulture);
            }
        }
        
        internal static string Q_DISABLE_POOLS {
            get {
                return ResourceManager.GetString("Q_DISABLE_POOLS", resourceCulture);
            }
        }
        
        internal static string Q_DISABLE_SERIES {
            get {
                return ResourceManager.GetString("Q_DISABLE_SERIES", resourceCulture);
            }
        }
        
        internal static string Q_ENABLE_POOL {
            get {
                return ResourceManager.GetString("Q_ENABLE_POOL", resourceCulture);
            }
        }
        
        internal static string Q_ENABLE_POOLS {
            get {
                return ResourceManager.GetString("Q_ENABLE_POOLS", resourceCulture);
            }
        }
        
        internal static string Q_ENABLE_SERIES {
            get {
                return ResourceManager.GetString("Q_ENABLE_SERIES", resourceCulture);
            }
        }
        
        internal static string Q_HIDE_PROMOTION {
            get {
                return ResourceManager.GetString("Q_HIDE_PROMOTION", resourceCulture);
            }
        }
        
        internal static string Q_MARK_AS_FRAUD_BONUSES {
            get {
                return ResourceManager.GetString("Q_MARK_AS_FRAUD_BONUSES", resourceCulture);
            }
        }
        
        internal static string Q_PAUSE_SELECTED_ACTIVE_TOURNAMENTS {
            get {
                return ResourceManager.GetString("Q_PAUSE_SELECTED_ACTIVE_TOURNAMENTS", resourceCulture);
            }
        }
        
        internal static string Q_RELEASE_LOCKED_BONUSES {
            get {
                return ResourceManager.GetString("Q_RELEASE_LOCKED_BONUSES", resourceCulture);
            }
        }
        
        internal static string Q_REMOVE_AWARDS {
            get {
                return ResourceManager.GetString("Q_REMOVE_AWARDS", resourceCulture);
            }
        }
        
        internal static string Q_REVERSAL_AGENT_CASHOUT {
            get {
                return ResourceManager.GetString("Q_REVERSAL_AGENT_CASHOUT", resourceCulture);
            }
        }
        
        internal static string Q_REVERSAL_CASHOUT {
            get {
                return ResourceManager.GetString("Q_REVERSAL_CASHOUT", resourceCulture);
            }
        }
        
        internal static string Q_SAVE_TOURNAMENT {
            get {
                return ResourceManager.GetString("Q_SAVE_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string Q_SET_TRUST {
            get {
                return ResourceManager.GetString("Q_SET_TRUST", resourceCulture);
            }
        }
        
        internal static string Q_SET_UNTRUST {
            get {
                return ResourceManager.GetString("Q_SET_UNTRUST", resourceCulture);
            }
        }
        
        internal static string Q_SHOW_PROMOTION {
            get {
                return ResourceManager.GetString("Q_SHOW_PROMOTION", resourceCulture);
            }
        }
        
        internal static string Q_UNPAUSE_SELECTED_PAUSED_TOURNAMENTS {
            get {
                return ResourceManager.GetString("Q_UNPAUSE_SELECTED_PAUSED_TOURNAMENTS", resourceCulture);
            }
        }
        
        internal static string QUESTION_ACTIVATE_PROMOTIONAL_CODE {
            get {
                return ResourceManager.GetString("QUESTION_ACTIVATE_PROMOTIONAL_CODE", resourceCulture);
            }
        }
        
        internal static string QUESTION_ARCHIVE_SUBSCRIPTION {
            get {
                return ResourceManager.GetString("QUESTION_ARCHIVE_SUBSCRIPTION", resourceCulture);
            }
        }
        
        internal static string QUESTION_CANCEL_LIVE_TOURNAMENT_MESSAGE {
            get {
                return ResourceManager.GetString("QUESTION_CANCEL_LIVE_TOURNAMENT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string QUESTION_CLOSE_PROMOTION {
            get {
                return ResourceManager.GetString("QUESTION_CLOSE_PROMOTION", resourceCulture);
            }
        }
        
        internal static string QUESTION_CLOSE_TABLE {
            get {
                return ResourceManager.GetString("QUESTION_CLOSE_TABLE", resourceCulture);
            }
        }
        
        internal static string QUESTION_COMPLETE_LIVE_TOURNAMENT_MESSAGE {
            get {
                return ResourceManager.GetString("QUESTION_COMPLETE_LIVE_TOURNAMENT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string QUESTION_DEACTIVATE_PROMOTIONAL_CODE {
            get {
                return ResourceManager.GetString("QUESTION_DEACTIVATE_PROMOTIONAL_CODE", resourceCulture);
            }
        }
        
        internal static string QUESTION_DECLINE_OFF {
            get {
                return ResourceManager.GetString("QUESTION_DECLINE_OFF", resourceCulture);
            }
        }
        
        internal static string QUESTION_DECLINE_ON {
            get {
                return ResourceManager.GetString("QUESTION_DECLINE_ON", resourceCulture);
            }
        }
        
        internal static string QUESTION_DELETE_RECORDS {
            get {
                return ResourceManager.GetString("QUESTION_DELETE_RECORDS", resourceCulture);
            }
        }
        
        internal static string QUESTION_DISABLE_CONTEST_JACKPOT {
            get {
                return ResourceManager.GetString("QUESTION_DISABLE_CONTEST_JACKPOT", resourceCulture);
            }
        }
        
        internal static string QUESTION_DISABLE_JACKPOT {
            get {
                return ResourceManager.GetString("QUESTION_DISABLE_JACKPOT", resourceCulture);
            }
        }
        
        internal static string QUESTION_DISABLE_TABLE_GROUP {
            get {
                return ResourceManager.GetString("QUESTION_DISABLE_TABLE_GROUP", resourceCulture);
            }
        }
        
        internal static string QUESTION_DISABLE_TABLE_GROUPS {
            get {
                return ResourceManager.GetString("QUESTION_DISABLE_TABLE_GROUPS", resourceCulture);
            }
        }
        
        internal static string QUESTION_ENABLE_JACKPOT {
            get {
                return ResourceManager.GetString("QUESTION_ENABLE_JACKPOT", resourceCulture);
            }
        }
        
        internal static string QUESTION_ENABLE_TABLE_GROUP {
            get {
                return ResourceManager.GetString("QUESTION_ENABLE_TABLE_GROUP", resourceCulture);
            }
        }
        
        internal static string QUESTION_ENABLE_TABLE_GROUPS {
            get {
                return ResourceManager.GetString("QUESTION_ENABLE_TABLE_GROUPS", resourceCulture);
            }
        }
        
        internal static string QUESTION_HIDE_WALLET {
            get {
                return ResourceManager.GetString("QUESTION_HIDE_WALLET", resourceCulture);
            }
        }
        
        internal static string QUESTION_MAKE_PREFERRED {
            get {
                return ResourceManager.GetString("QUESTION_MAKE_PREFERRED", resourceCulture);
            }
        }
        
        internal static string QUESTION_MASS_UNREGISTER_PLAYERS_FOR_PLAYER_MESSAGE {
            get {
                return ResourceManager.GetString("QUESTION_MASS_UNREGISTER_PLAYERS_FOR_PLAYER_MESSAGE", resourceCulture);
            }
        }
        
        internal static string QUESTION_MASS_UNREGISTER_PLAYERS_MESSAGE {
            get {
                return ResourceManager.GetString("QUESTION_MASS_UNREGISTER_PLAYERS_MESSAGE", resourceCulture);
            }
        }
        
        internal static string QUESTION_RESET_P2P_TRANSFER_LIMITS {
            get {
                return ResourceManager.GetString("QUESTION_RESET_P2P_TRANSFER_LIMITS", resourceCulture);
            }
        }
        
        internal static string QUESTION_RESTART_TRANSACTION {
            get {
                return ResourceManager.GetString("QUESTION_RESTART_TRANSACTION", resourceCulture);
            }
        }
        
        internal static string QUESTION_SHOW_WALLET {
            get {
                return ResourceManager.GetString("QUESTION_SHOW_WALLET", resourceCulture);
            }
        }
        
        internal static string QUESTION_TRANSACTION_COMMIT {
            get {
                return ResourceManager.GetString("QUESTION_TRANSACTION_COMMIT", resourceCulture);
            }
        }
        
        internal static string QUESTION_TRANSACTION_ROLLBACK {
            get {
                return ResourceManager.GetString("QUESTION_TRANSACTION_ROLLBACK", resourceCulture);
            }
        }
        
        internal static string QUESTION_UNREGISTER_PLAYER_FOR_PLAYER_MESSAGE {
            get {
                return ResourceManager.GetString("QUESTION_UNREGISTER_PLAYER_FOR_PLAYER_MESSAGE", resourceCulture);
            }
        }
        
        internal static string QUESTION_UNREGISTER_PLAYER_MESSAGE {
            get {
                return ResourceManager.GetString("QUESTION_UNREGISTER_PLAYER_MESSAGE", resourceCulture);
            }
        }
        
        internal static string RAKE_PER_POT_VALIDATION {
            get {
                return ResourceManager.GetString("RAKE_PER_POT_VALIDATION", resourceCulture);
            }
        }
        
        internal static string RAKE_SETTING_VALIDATION {
            get {
                return ResourceManager.GetString("RAKE_SETTING_VALIDATION", resourceCulture);
            }
        }
        
        internal static string RAKE_STRUCTURE_NAME_CANT_BE_EMPTY {
            get {
                return ResourceManager.GetString("RAKE_STRUCTURE_NAME_CANT_BE_EMPTY", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap random {
            get {
                object obj = ResourceManager.GetObject("random", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RANGE_CONDITIONS_FROM_VALUE {
            get {
                return ResourceManager.GetString("RANGE_CONDITIONS_FROM_VALUE", resourceCulture);
            }
        }
        
        internal static string RANGE_CONDITIONS_TO_VALUE {
            get {
                return ResourceManager.GetString("RANGE_CONDITIONS_TO_VALUE", resourceCulture);
            }
        }
        
        internal static string RANGE_VALUE_VALIDATION_FROM_EQUALS_ZERO {
            get {
                return ResourceManager.GetString("RANGE_VALUE_VALIDATION_FROM_EQUALS_ZERO", resourceCulture);
            }
        }
        
        internal static string RANGE_VALUE_VALIDATION_FROM_LOWER_THAN_PREVFROM {
            get {
                return ResourceManager.GetString("RANGE_VALUE_VALIDATION_FROM_LOWER_THAN_PREVFROM", resourceCulture);
            }
        }
        
        internal static string RANGE_VALUE_VALIDATION_FROM_LOWER_THAN_TO {
            get {
                return ResourceManager.GetString("RANGE_VALUE_VALIDATION_FROM_LOWER_THAN_TO", resourceCulture);
            }
        }
        
        internal static string RANGE_VALUE_VALIDATION_SYNTAX_ERROR {
            get {
                return ResourceManager.GetString("RANGE_VALUE_VALIDATION_SYNTAX_ERROR", resourceCulture);
            }
        }
        
        internal static string RANGE_VALUE_VALIDATION_TO_HIGHER_THAN_NEXTTO {
            get {
                return ResourceManager.GetString("RANGE_VALUE_VALIDATION_TO_HIGHER_THAN_NEXTTO", resourceCulture);
            }
        }
        
        internal static string RE_ENTRY_TOURNAMENT_LATE_REGISTRATION_ERROR {
            get {
                return ResourceManager.GetString("RE_ENTRY_TOURNAMENT_LATE_REGISTRATION_ERROR", resourceCulture);
            }
        }
        
        internal static string RE_ENTRY_TOURNAMENT_LATE_REGISTRATION_FIRST_ELIMINATION_ERROR {
            get {
                return ResourceManager.GetString("RE_ENTRY_TOURNAMENT_LATE_REGISTRATION_FIRST_ELIMINATION_ERROR", resourceCulture);
            }
        }
        
        internal static string REBUY {
            get {
                return ResourceManager.GetString("REBUY", resourceCulture);
            }
        }
        
        internal static string REBUY_AMOUNT_MUST_BE_POSITIVE {
            get {
                return ResourceManager.GetString("REBUY_AMOUNT_MUST_BE_POSITIVE", resourceCulture);
            }
        }
        
        internal static string REBUY_MUST_BE_POSITIVE {
            get {
                return ResourceManager.GetString("REBUY_MUST_BE_POSITIVE", resourceCulture);
            }
        }
        
        internal static string REBUY_PLUS_ADDON {
            get {
                return ResourceManager.GetString("REBUY_PLUS_ADDON", resourceCulture);
            }
        }
        
        internal static string REBUYS_ALLOWED_BEFORE_FIRST_BREAK_ERROR {
            get {
                return ResourceManager.GetString("REBUYS_ALLOWED_BEFORE_FIRST_BREAK_ERROR", resourceCulture);
            }
        }
        
        internal static string REFERRED_TO_REFERRER_REVENUE_X {
            get {
                return ResourceManager.GetString("REFERRED_TO_REFERRER_REVENUE_X", resourceCulture);
            }
        }
        
        internal static string REGISTATION_SEATING_PERIOD_UNCORRECT_MESSAGE {
            get {
                return ResourceManager.GetString("REGISTATION_SEATING_PERIOD_UNCORRECT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string REGISTER_PLAYER {
            get {
                return ResourceManager.GetString("REGISTER_PLAYER", resourceCulture);
            }
        }
        
        internal static string REGISTRATION_HAS_PASSED {
            get {
                return ResourceManager.GetString("REGISTRATION_HAS_PASSED", resourceCulture);
            }
        }
        
        internal static string REGISTRATION_ONLYONCE_CORRECT_MESSAGE {
            get {
                return ResourceManager.GetString("REGISTRATION_ONLYONCE_CORRECT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string REGISTRATION_PERIOD_VALUE_CANNOT_BE_NULL {
            get {
                return ResourceManager.GetString("REGISTRATION_PERIOD_VALUE_CANNOT_BE_NULL", resourceCulture);
            }
        }
        
        internal static string REGISTRATION_SCHEDULES_CORRECT_MESSAGE {
            get {
                return ResourceManager.GetString("REGISTRATION_SCHEDULES_CORRECT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string REGISTRATION_SCHEDULES_UNCORRECT_MESSAGE {
            get {
                return ResourceManager.GetString("REGISTRATION_SCHEDULES_UNCORRECT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string RELEASE_LOCKED_BONUS {
            get {
                return ResourceManager.GetString("RELEASE_LOCKED_BONUS", resourceCulture);
            }
        }
        
        internal static string REMOVE_ALL_PLAYERS_DATA_FROM_BLACK_LIST {
            get {
                return ResourceManager.GetString("REMOVE_ALL_PLAYERS_DATA_FROM_BLACK_LIST", resourceCulture);
            }
        }
        
        internal static string REMOVE_ONE_TEMPLATE_PARAMETER {
            get {
                return ResourceManager.GetString("REMOVE_ONE_TEMPLATE_PARAMETER", resourceCulture);
            }
        }
        
        internal static string REMOVE_PLAYERS_DATA_FROM_BLACK_LIST {
            get {
                return ResourceManager.GetString("REMOVE_PLAYERS_DATA_FROM_BLACK_LIST", resourceCulture);
            }
        }
        
        internal static string REMOVE_TEMPLATE_PARAMETERS {
            get {
                return ResourceManager.GetString("REMOVE_TEMPLATE_PARAMETERS", resourceCulture);
            }
        }
        
        internal static string RENEW_TOKEN {
            get {
                return ResourceManager.GetString("RENEW_TOKEN", resourceCulture);
            }
        }
        
        internal static string REPAY_CREDIT {
            get {
                return ResourceManager.GetString("REPAY_CREDIT", resourceCulture);
            }
        }
        
        internal static string REPORT_ACTIVITY {
            get {
                return ResourceManager.GetString("REPORT_ACTIVITY", resourceCulture);
            }
        }
        
        internal static string RESEND_NOTIFICATION {
            get {
                return ResourceManager.GetString("RESEND_NOTIFICATION", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap reset {
            get {
                object obj = ResourceManager.GetObject("reset", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RESET_ALL_GAME_GAME_MACHINES {
            get {
                return ResourceManager.GetString("RESET_ALL_GAME_GAME_MACHINES", resourceCulture);
            }
        }
        
        internal static string RESET_CASH_BALANCE {
            get {
                return ResourceManager.GetString("RESET_CASH_BALANCE", resourceCulture);
            }
        }
        
        internal static string RESET_GAME_MACHINE_WARNING {
            get {
                return ResourceManager.GetString("RESET_GAME_MACHINE_WARNING", resourceCulture);
            }
        }
        
        internal static string RESET_GAME_ROOM_WARNING {
            get {
                return ResourceManager.GetString("RESET_GAME_ROOM_WARNING", resourceCulture);
            }
        }
        
        internal static string RESET_GAME_WARNING {
            get {
                return ResourceManager.GetString("RESET_GAME_WARNING", resourceCulture);
            }
        }
        
        internal static string RESET_MACHINES_ONLY_GENERAL_GAME_PARAMS {
            get {
                return ResourceManager.GetString("RESET_MACHINES_ONLY_GENERAL_GAME_PARAMS", resourceCulture);
            }
        }
        
        internal static string RESET_PLAY_MONEY_BALANCE {
            get {
                return ResourceManager.GetString("RESET_PLAY_MONEY_BALANCE", resourceCulture);
            }
        }
        
        internal static string RESTRICT_LOGIN {
            get {
                return ResourceManager.GetString("RESTRICT_LOGIN", resourceCulture);
            }
        }
        
        internal static string RESTRICT_PLAYER {
            get {
                return ResourceManager.GetString("RESTRICT_PLAYER", resourceCulture);
            }
        }
        
        internal static string RESTRICT_PLAYER_LOGIN_STATUS {
            get {
                return ResourceManager.GetString("RESTRICT_PLAYER_LOGIN_STATUS", resourceCulture);
            }
        }
        
        internal static string RESTRICT_PLAYERS {
            get {
                return ResourceManager.GetString("RESTRICT_PLAYERS", resourceCulture);
            }
        }
        
        internal static string REVERSE_PAYMENT {
            get {
                return ResourceManager.GetString("REVERSE_PAYMENT", resourceCulture);
            }
        }
        
        internal static string RUMMY_STRUCTURE_SHOULD_HAS_AT_LEAST_ONE_LEVEL {
            get {
                return ResourceManager.GetString("RUMMY_STRUCTURE_SHOULD_HAS_AT_LEAST_ONE_LEVEL", resourceCulture);
            }
        }
        
        internal static string RUMMY_TABLE_GROUP {
            get {
                return ResourceManager.GetString("RUMMY_TABLE_GROUP", resourceCulture);
            }
        }
        
        internal static string SATELLITE_SCHEDULE_END_DATE_HAS_PASSED {
            get {
                return ResourceManager.GetString("SATELLITE_SCHEDULE_END_DATE_HAS_PASSED", resourceCulture);
            }
        }
        
        internal static string SATELLITE_TOURNAMENT_WARNING {
            get {
                return ResourceManager.GetString("SATELLITE_TOURNAMENT_WARNING", resourceCulture);
            }
        }
        
        internal static string SAVE {
            get {
                return ResourceManager.GetString("SAVE", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_ENABLED_FROM_X {
            get {
                return ResourceManager.GetString("SCHEDULE_ENABLED_FROM_X", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_ENABLED_FROM_X_UNTIL_Y {
            get {
                return ResourceManager.GetString("SCHEDULE_ENABLED_FROM_X_UNTIL_Y", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_ENDED_X {
            get {
                return ResourceManager.GetString("SCHEDULE_ENDED_X", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_STARTS_FORM_X_END_Y {
            get {
                return ResourceManager.GetString("SCHEDULE_STARTS_FORM_X_END_Y", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_STARTS_FROM_X {
            get {
                return ResourceManager.GetString("SCHEDULE_STARTS_FROM_X", resourceCulture);
            }
        }
        
        internal static string SCL_LEADERBOARD_PAYOUT_LIMIT_TOOLTIP {
            get {
                return ResourceManager.GetString("SCL_LEADERBOARD_PAYOUT_LIMIT_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string SEATING_ONLYONCE_CORRECT_MESSAGE {
            get {
                return ResourceManager.GetString("SEATING_ONLYONCE_CORRECT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string SEATING_PERIOD_UNCORRECT_MESSAGE {
            get {
                return ResourceManager.GetString("SEATING_PERIOD_UNCORRECT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string SEATING_PERIOD_VALUE_CANNOT_BE_NULL {
            get {
                return ResourceManager.GetString("SEATING_PERIOD_VALUE_CANNOT_BE_NULL", resourceCulture);
            }
        }
        
        internal static string SEATING_SCHEDULES_CORRECT_MESSAGE {
            get {
                return ResourceManager.GetString("SEATING_SCHEDULES_CORRECT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string SEATING_SCHEDULES_UNCORRECT_MESSAGE {
            get {
                return ResourceManager.GetString("SEATING_SCHEDULES_UNCORRECT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string SEATS_COUNT_CONSTRAINTS_FOR_GAME {
            get {
                return ResourceManager.GetString("SEATS_COUNT_CONSTRAINTS_FOR_GAME", resourceCulture);
            }
        }
        
        internal static string SELECTED_ROOM_IS_NOT_ACTIVE {
            get {
                return ResourceManager.GetString("SELECTED_ROOM_IS_NOT_ACTIVE", resourceCulture);
            }
        }
        
        internal static string SEND_MAIL {
            get {
                return ResourceManager.GetString("SEND_MAIL", resourceCulture);
            }
        }
        
        internal static string SEND_MESSAGE_TO_TABLE {
            get {
                return ResourceManager.GetString("SEND_MESSAGE_TO_TABLE", resourceCulture);
            }
        }
        
        internal static string SEND_MESSAGE_TO_TABLE_OF_TOURNAMENT {
            get {
                return ResourceManager.GetString("SEND_MESSAGE_TO_TABLE_OF_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string SEND_MESSAGE_TO_TABLES {
            get {
                return ResourceManager.GetString("SEND_MESSAGE_TO_TABLES", resourceCulture);
            }
        }
        
        internal static string SEND_MESSAGE_TO_TABLES_OF_TOURNAMENT {
            get {
                return ResourceManager.GetString("SEND_MESSAGE_TO_TABLES_OF_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string SEND_MESSAGE_TO_TOURNAMENT {
            get {
                return ResourceManager.GetString("SEND_MESSAGE_TO_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string SEND_NOTIFICATION {
            get {
                return ResourceManager.GetString("SEND_NOTIFICATION", resourceCulture);
            }
        }
        
        internal static string SEND_NOTIFICATION_FOR_EACH_PLAYER {
            get {
                return ResourceManager.GetString("SEND_NOTIFICATION_FOR_EACH_PLAYER", resourceCulture);
            }
        }
        
        internal static string SEND_REFERRER_NOTIFICATION {
            get {
                return ResourceManager.GetString("SEND_REFERRER_NOTIFICATION", resourceCulture);
            }
        }
        
        internal static string SERIES_LINK_SCHECULE_END_DATE_HAS_PASSED {
            get {
                return ResourceManager.GetString("SERIES_LINK_SCHECULE_END_DATE_HAS_PASSED", resourceCulture);
            }
        }
        
        internal static string SERIES_TOURNAMENTS_MUST_INCLUDED {
            get {
                return ResourceManager.GetString("SERIES_TOURNAMENTS_MUST_INCLUDED", resourceCulture);
            }
        }
        
        internal static string SERVER_INFORMATION_STYLE {
            get {
                return ResourceManager.GetString("SERVER_INFORMATION_STYLE", resourceCulture);
            }
        }
        
        internal static string SERVER_NAME_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("SERVER_NAME_ALREADY_EXISTS", resourceCulture);
            }
        }
        
        internal static string SERVER_REVISION_BRANCH_FORMAT {
            get {
                return ResourceManager.GetString("SERVER_REVISION_BRANCH_FORMAT", resourceCulture);
            }
        }

        internal static string SERVER_URL_FORMAT {
            get {
                return ResourceManager.GetString("SERVER_URL_FORMAT", resourceCulture);
            }
        }

        internal static string ServerInformationViewModel_Load_ {
            get {
                return ResourceManager.GetString("ServerInformationViewModel_Load_", resourceCulture);
            }
        }
        
        internal static string SET_ALIAS {
            get {
                return ResourceManager.GetString("SET_ALIAS", resourceCulture);
            }
        }
        
        internal static string SET_ALIAS_FOR_SELECTED_PLAYER {
            get {
                return ResourceManager.GetString("SET_ALIAS_FOR_SELECTED_PLAYER", resourceCulture);
            }
        }
        
        internal static string SET_ALIAS_FOR_SELECTED_PLAYERS {
            get {
                return ResourceManager.GetString("SET_ALIAS_FOR_SELECTED_PLAYERS", resourceCulture);
            }
        }
        
        internal static string SET_ALIAS_FOR_SELECTED_WEBMASTER {
            get {
                return ResourceManager.GetString("SET_ALIAS_FOR_SELECTED_WEBMASTER", resourceCulture);
            }
        }
        
        internal static string SET_ALIAS_FOR_SELECTED_WEBMASTERS {
            get {
                return ResourceManager.GetString("SET_ALIAS_FOR_SELECTED_WEBMASTERS", resourceCulture);
            }
        }
        
        internal static string SHOOTOUT {
            get {
                return ResourceManager.GetString("SHOOTOUT", resourceCulture);
            }
        }
        
        internal static string SHOOTOUT_TOURNAMENT_CANT_BE_BOOST {
            get {
                return ResourceManager.GetString("SHOOTOUT_TOURNAMENT_CANT_BE_BOOST", resourceCulture);
            }
        }
        
        internal static string SHOOTOUT_TOURNAMENT_CANT_BE_REBUY {
            get {
                return ResourceManager.GetString("SHOOTOUT_TOURNAMENT_CANT_BE_REBUY", resourceCulture);
            }
        }
        
        internal static string SHOOTOUT_TOURNAMENT_CANT_BE_TIME_LIMITED {
            get {
                return ResourceManager.GetString("SHOOTOUT_TOURNAMENT_CANT_BE_TIME_LIMITED", resourceCulture);
            }
        }
        
        internal static string SINGLE_FOR_ALL {
            get {
                return ResourceManager.GetString("SINGLE_FOR_ALL", resourceCulture);
            }
        }
        
        internal static string SITES_LIST_MUST_BE_NOT_EMPTY {
            get {
                return ResourceManager.GetString("SITES_LIST_MUST_BE_NOT_EMPTY", resourceCulture);
            }
        }
        
        internal static string SM_VERSION_BRANCH_FORMATT {
            get {
                return ResourceManager.GetString("SM_VERSION_BRANCH_FORMATT", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap SmLoader {
            get {
                object obj = ResourceManager.GetObject("SmLoader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SPECIFIC_SETTINGS {
            get {
                return ResourceManager.GetString("SPECIFIC_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SPECIFIC_SETTINGS_TOOLTIP {
            get {
                return ResourceManager.GetString("SPECIFIC_SETTINGS_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string SPECIFIED_POCKET_CARDS_CANT_FORM_THE_COMBINATION {
            get {
                return ResourceManager.GetString("SPECIFIED_POCKET_CARDS_CANT_FORM_THE_COMBINATION", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap SsnNotVerified {
            get {
                object obj = ResourceManager.GetObject("SsnNotVerified", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SsnVerified {
            get {
                object obj = ResourceManager.GetObject("SsnVerified", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string STAKE_MUST_BE_POSITIVE {
            get {
                return ResourceManager.GetString("STAKE_MUST_BE_POSITIVE", resourceCulture);
            }
        }
        
        internal static string START_ONLY_ONCE_TOURNAMENT_MESSAGE {
            get {
                return ResourceManager.GetString("START_ONLY_ONCE_TOURNAMENT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string STRUCTURE_STATUS_EDITABLE {
            get {
                return ResourceManager.GetString("STRUCTURE_STATUS_EDITABLE", resourceCulture);
            }
        }
        
        internal static string STRUCTURE_STATUS_USED {
            get {
                return ResourceManager.GetString("STRUCTURE_STATUS_USED", resourceCulture);
            }
        }
        
        internal static string SUM_OF_STAKE_AND_FEE_CANT_BE_GREATER_THAN_MIN_BUYIN {
            get {
                return ResourceManager.GetString("SUM_OF_STAKE_AND_FEE_CANT_BE_GREATER_THAN_MIN_BUYIN", resourceCulture);
            }
        }
        
        internal static string SYSTEM {
            get {
                return ResourceManager.GetString("SYSTEM", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap table_column_copy {
            get {
                object obj = ResourceManager.GetObject("table_column_copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TABLE_GROUP_NAME {
            get {
                return ResourceManager.GetString("TABLE_GROUP_NAME", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap table_row_copy {
            get {
                object obj = ResourceManager.GetObject("table_row_copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap table_row_delete {
            get {
                object obj = ResourceManager.GetObject("table_row_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap table_row_insert {
            get {
                object obj = ResourceManager.GetObject("table_row_insert", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap table_row_merge {
            get {
                object obj = ResourceManager.GetObject("table_row_merge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap table_row_split {
            get {
                object obj = ResourceManager.GetObject("table_row_split", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string THERE_IS_NO_ENABLED_CURRENCIES_FOR_PAYMENT_SYSTEM {
            get {
                return ResourceManager.GetString("THERE_IS_NO_ENABLED_CURRENCIES_FOR_PAYMENT_SYSTEM", resourceCulture);
            }
        }
        
        internal static string THERE_IS_NOT_ENOUGH_SPACE_ON_THE_DISK {
            get {
                return ResourceManager.GetString("THERE_IS_NOT_ENOUGH_SPACE_ON_THE_DISK", resourceCulture);
            }
        }
        
        internal static string TI_VIEW_STATISTICS {
            get {
                return ResourceManager.GetString("TI_VIEW_STATISTICS", resourceCulture);
            }
        }
        
        internal static string TICKET_DOWN_TOURNAMENT_MUST_BE_SELECTED {
            get {
                return ResourceManager.GetString("TICKET_DOWN_TOURNAMENT_MUST_BE_SELECTED", resourceCulture);
            }
        }
        
        internal static string TICKET_UP_TOURNAMENT_MUST_BE_SELECTED {
            get {
                return ResourceManager.GetString("TICKET_UP_TOURNAMENT_MUST_BE_SELECTED", resourceCulture);
            }
        }
        
        internal static string TIME_LIMITED {
            get {
                return ResourceManager.GetString("TIME_LIMITED", resourceCulture);
            }
        }
        
        internal static string TIME_LIMITED_CANT_BE_SATELLITE_OF_KNOCKOUT {
            get {
                return ResourceManager.GetString("TIME_LIMITED_CANT_BE_SATELLITE_OF_KNOCKOUT", resourceCulture);
            }
        }
        
        internal static string TIME_LIMITED_FINISHED_MESSAGE {
            get {
                return ResourceManager.GetString("TIME_LIMITED_FINISHED_MESSAGE", resourceCulture);
            }
        }
        
        internal static string TIME_LIMITED_TOURNAMENT_WITH_PAYOUT_STRUCTURE {
            get {
                return ResourceManager.GetString("TIME_LIMITED_TOURNAMENT_WITH_PAYOUT_STRUCTURE", resourceCulture);
            }
        }
        
        internal static string TIME_TO_BET_DURING_BETTING_ROUND {
            get {
                return ResourceManager.GetString("TIME_TO_BET_DURING_BETTING_ROUND", resourceCulture);
            }
        }
        
        internal static string TM_ADJUSTMENT {
            get {
                return ResourceManager.GetString("TM_ADJUSTMENT", resourceCulture);
            }
        }
        
        internal static string TO_VALUE_MUST_BE_GREATER_THAN_FROM_VALUE {
            get {
                return ResourceManager.GetString("TO_VALUE_MUST_BE_GREATER_THAN_FROM_VALUE", resourceCulture);
            }
        }
        
        internal static string TOKENS_ADJUSTMENT {
            get {
                return ResourceManager.GetString("TOKENS_ADJUSTMENT", resourceCulture);
            }
        }
        
        internal static string TOP_UP_AMOUNT_MUST_BE_GREATER_THAN {
            get {
                return ResourceManager.GetString("TOP_UP_AMOUNT_MUST_BE_GREATER_THAN", resourceCulture);
            }
        }
        
        internal static string TOTAL_TIME_TO_LAY_OUT_CARDS {
            get {
                return ResourceManager.GetString("TOTAL_TIME_TO_LAY_OUT_CARDS", resourceCulture);
            }
        }
        
        internal static string TOTAL_VALUE_MUST_BE_EQUALS_IN_COLUMN_PROBABILITY {
            get {
                return ResourceManager.GetString("TOTAL_VALUE_MUST_BE_EQUALS_IN_COLUMN_PROBABILITY", resourceCulture);
            }
        }
        
        internal static string TOTAL_VALUE_MUST_BE_EQUALS_IN_ROW {
            get {
                return ResourceManager.GetString("TOTAL_VALUE_MUST_BE_EQUALS_IN_ROW", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap tournament {
            get {
                object obj = ResourceManager.GetObject("tournament", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TOURNAMENT_ALREADY_CREATED {
            get {
                return ResourceManager.GetString("TOURNAMENT_ALREADY_CREATED", resourceCulture);
            }
        }
        
        internal static string TOURNAMENT_DURATION_CANNOT_BE_NULL {
            get {
                return ResourceManager.GetString("TOURNAMENT_DURATION_CANNOT_BE_NULL", resourceCulture);
            }
        }
        
        internal static string TOURNAMENT_GENERAL_CONTROL_MESSAGE {
            get {
                return ResourceManager.GetString("TOURNAMENT_GENERAL_CONTROL_MESSAGE", resourceCulture);
            }
        }
        
        internal static string TOURNAMENT_GENERAL_CONTROL_MOVE_BUYIN_PART {
            get {
                return ResourceManager.GetString("TOURNAMENT_GENERAL_CONTROL_MOVE_BUYIN_PART", resourceCulture);
            }
        }
        
        internal static string TOURNAMENT_GENERAL_CONTROL_MOVE_BUYIN_PART_TOOLTIP {
            get {
                return ResourceManager.GetString("TOURNAMENT_GENERAL_CONTROL_MOVE_BUYIN_PART_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string TOURNAMENT_LINK_IS_INVALID {
            get {
                return ResourceManager.GetString("TOURNAMENT_LINK_IS_INVALID", resourceCulture);
            }
        }
        
        internal static string TOURNAMENT_SCHEDULE_START_TIME_ERROR {
            get {
                return ResourceManager.GetString("TOURNAMENT_SCHEDULE_START_TIME_ERROR", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap tournament_setting {
            get {
                object obj = ResourceManager.GetObject("tournament_setting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TOURNAMENT_SETTING_LINK_IS_INVALID {
            get {
                return ResourceManager.GetString("TOURNAMENT_SETTING_LINK_IS_INVALID", resourceCulture);
            }
        }
        
        internal static string TOURNAMENT_SETTINGS_TICKET_TOOLTIP {
            get {
                return ResourceManager.GetString("TOURNAMENT_SETTINGS_TICKET_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string TOURNAMENT_START_DATE_HAS_PASSED {
            get {
                return ResourceManager.GetString("TOURNAMENT_START_DATE_HAS_PASSED", resourceCulture);
            }
        }
        
        internal static string TOURNAMENT_START_TIME_HAS_PASSED_OR_IS_LESS {
            get {
                return ResourceManager.GetString("TOURNAMENT_START_TIME_HAS_PASSED_OR_IS_LESS", resourceCulture);
            }
        }
        
        internal static string TOURNAMENT_TICKET_TOOLTIP {
            get {
                return ResourceManager.GetString("TOURNAMENT_TICKET_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string TRANSFER {
            get {
                return ResourceManager.GetString("TRANSFER", resourceCulture);
            }
        }
        
        internal static string TRANSFERS_LIST {
            get {
                return ResourceManager.GetString("TRANSFERS_LIST", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap uac_add_green {
            get {
                object obj = ResourceManager.GetObject("uac_add_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap uac_add_grey {
            get {
                object obj = ResourceManager.GetObject("uac_add_grey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap uac_delete_grey {
            get {
                object obj = ResourceManager.GetObject("uac_delete_grey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap uac_delete_red {
            get {
                object obj = ResourceManager.GetObject("uac_delete_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap uac_edit_blue {
            get {
                object obj = ResourceManager.GetObject("uac_edit_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap uac_list_blue {
            get {
                object obj = ResourceManager.GetObject("uac_list_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap uac_pause_orange {
            get {
                object obj = ResourceManager.GetObject("uac_pause_orange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap uac_play_green {
            get {
                object obj = ResourceManager.GetObject("uac_play_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string UNABLE_TO_LOAD_AGENT_CAMPAIGNS {
            get {
                return ResourceManager.GetString("UNABLE_TO_LOAD_AGENT_CAMPAIGNS", resourceCulture);
            }
        }
        
        internal static string UNKNOWN_LINK_WARNING {
            get {
                return ResourceManager.GetString("UNKNOWN_LINK_WARNING", resourceCulture);
            }
        }
        
        internal static string UNLOCK_LOGIN {
            get {
                return ResourceManager.GetString("UNLOCK_LOGIN", resourceCulture);
            }
        }
        
        internal static string UNLOCK_PLAYER {
            get {
                return ResourceManager.GetString("UNLOCK_PLAYER", resourceCulture);
            }
        }
        
        internal static string UNLOCK_PLAYER_LOGIN_STATUS {
            get {
                return ResourceManager.GetString("UNLOCK_PLAYER_LOGIN_STATUS", resourceCulture);
            }
        }
        
        internal static string UNLOCK_PLAYERS {
            get {
                return ResourceManager.GetString("UNLOCK_PLAYERS", resourceCulture);
            }
        }
        
        internal static string UNPAUSE {
            get {
                return ResourceManager.GetString("UNPAUSE", resourceCulture);
            }
        }
        
        internal static string UNPAUSE_ALL_TOURNAMENTS {
            get {
                return ResourceManager.GetString("UNPAUSE_ALL_TOURNAMENTS", resourceCulture);
            }
        }
        
        internal static string UNPAUSE_SELECTED_TOURNAMENTS {
            get {
                return ResourceManager.GetString("UNPAUSE_SELECTED_TOURNAMENTS", resourceCulture);
            }
        }
        
        internal static string UNPAUSE_TOURNAMENT {
            get {
                return ResourceManager.GetString("UNPAUSE_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string UNREGISTER_SETTINGS_TOOLTIP {
            get {
                return ResourceManager.GetString("UNREGISTER_SETTINGS_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string UNSAVED_SETTINGS_TOOLTIP {
            get {
                return ResourceManager.GetString("UNSAVED_SETTINGS_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string USE_SPECIAL_SETTINGS_FOR_FACE {
            get {
                return ResourceManager.GetString("USE_SPECIAL_SETTINGS_FOR_FACE", resourceCulture);
            }
        }
        
        internal static string USE_SPECIAL_SETTINGS_FOR_FACE_TOOLTIP {
            get {
                return ResourceManager.GetString("USE_SPECIAL_SETTINGS_FOR_FACE_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string VALIDATING_DOTS {
            get {
                return ResourceManager.GetString("VALIDATING_DOTS", resourceCulture);
            }
        }
        
        internal static string VALUE_CANT_BE_EMPTY {
            get {
                return ResourceManager.GetString("VALUE_CANT_BE_EMPTY", resourceCulture);
            }
        }
        
        internal static string VALUE_MUST_BE_BETWEEN {
            get {
                return ResourceManager.GetString("VALUE_MUST_BE_BETWEEN", resourceCulture);
            }
        }
        
        internal static string VALUE_MUST_BE_GREATER_OR_EQUAL {
            get {
                return ResourceManager.GetString("VALUE_MUST_BE_GREATER_OR_EQUAL", resourceCulture);
            }
        }
        
        internal static string VALUE_MUST_BE_LESS_THAN_OTHER_VALUE {
            get {
                return ResourceManager.GetString("VALUE_MUST_BE_LESS_THAN_OTHER_VALUE", resourceCulture);
            }
        }
        
        internal static string VALUE_MUST_BE_POSITIVE {
            get {
                return ResourceManager.GetString("VALUE_MUST_BE_POSITIVE", resourceCulture);
            }
        }
        
        internal static string VIEW_ACCESS_RULE {
            get {
                return ResourceManager.GetString("VIEW_ACCESS_RULE", resourceCulture);
            }
        }
        
        internal static string VIEW_CAPTCHA_RESULT {
            get {
                return ResourceManager.GetString("VIEW_CAPTCHA_RESULT", resourceCulture);
            }
        }
        
        internal static string VIEW_CHAT_HISTORY {
            get {
                return ResourceManager.GetString("VIEW_CHAT_HISTORY", resourceCulture);
            }
        }
        
        internal static string VIEW_CHINESE_POKER_SIT_N_GO {
            get {
                return ResourceManager.GetString("VIEW_CHINESE_POKER_SIT_N_GO", resourceCulture);
            }
        }
        
        internal static string VIEW_CHINESE_POKER_TABLE_GROUP {
            get {
                return ResourceManager.GetString("VIEW_CHINESE_POKER_TABLE_GROUP", resourceCulture);
            }
        }
        
        internal static string VIEW_CHINESE_POKER_TOURNAMENT {
            get {
                return ResourceManager.GetString("VIEW_CHINESE_POKER_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string VIEW_DETAILED_HISTORY_FLASH {
            get {
                return ResourceManager.GetString("VIEW_DETAILED_HISTORY_FLASH", resourceCulture);
            }
        }
        
        internal static string VIEW_EMAIL_TEMPLATE {
            get {
                return ResourceManager.GetString("VIEW_EMAIL_TEMPLATE", resourceCulture);
            }
        }
        
        internal static string VIEW_LIVE_SATELLITE_TOURNAMENT {
            get {
                return ResourceManager.GetString("VIEW_LIVE_SATELLITE_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string VIEW_LIVE_TOURNAMENT {
            get {
                return ResourceManager.GetString("VIEW_LIVE_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string VIEW_NOTIFICATION {
            get {
                return ResourceManager.GetString("VIEW_NOTIFICATION", resourceCulture);
            }
        }
        
        internal static string VIEW_PAYMENT_MEANS_FORM {
            get {
                return ResourceManager.GetString("VIEW_PAYMENT_MEANS_FORM", resourceCulture);
            }
        }
        
        internal static string VIEW_PAYOUT_TABLE {
            get {
                return ResourceManager.GetString("VIEW_PAYOUT_TABLE", resourceCulture);
            }
        }
        
        internal static string VIEW_PLAYER_LIMITS {
            get {
                return ResourceManager.GetString("VIEW_PLAYER_LIMITS", resourceCulture);
            }
        }
        
        internal static string VIEW_POKER_LEVEL_STRUCTURE {
            get {
                return ResourceManager.GetString("VIEW_POKER_LEVEL_STRUCTURE", resourceCulture);
            }
        }
        
        internal static string VIEW_POKER_SATELLITE_SERIES {
            get {
                return ResourceManager.GetString("VIEW_POKER_SATELLITE_SERIES", resourceCulture);
            }
        }
        
        internal static string VIEW_POKER_SATELLITE_SIT_N_GO {
            get {
                return ResourceManager.GetString("VIEW_POKER_SATELLITE_SIT_N_GO", resourceCulture);
            }
        }
        
        internal static string VIEW_POKER_SATELLITE_TOURNAMENT {
            get {
                return ResourceManager.GetString("VIEW_POKER_SATELLITE_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string VIEW_POKER_WINDFALL {
            get {
                return ResourceManager.GetString("VIEW_POKER_WINDFALL", resourceCulture);
            }
        }
        
        internal static string VIEW_RAKE_STRUCTURE {
            get {
                return ResourceManager.GetString("VIEW_RAKE_STRUCTURE", resourceCulture);
            }
        }
        
        internal static string VIEW_SENDING_HISTORY {
            get {
                return ResourceManager.GetString("VIEW_SENDING_HISTORY", resourceCulture);
            }
        }
        
        internal static string VIEW_SETTING {
            get {
                return ResourceManager.GetString("VIEW_SETTING", resourceCulture);
            }
        }
        
        internal static string VIEW_SIT_N_GO {
            get {
                return ResourceManager.GetString("VIEW_SIT_N_GO", resourceCulture);
            }
        }
        
        internal static string VIEW_TOURNAMENT {
            get {
                return ResourceManager.GetString("VIEW_TOURNAMENT", resourceCulture);
            }
        }
        
        internal static string VISIBLE_ON_SITE {
            get {
                return ResourceManager.GetString("VISIBLE_ON_SITE", resourceCulture);
            }
        }
        
        internal static string W_NEW_CAMPAIGN_NAME_NULL {
            get {
                return ResourceManager.GetString("W_NEW_CAMPAIGN_NAME_NULL", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap warning {
            get {
                object obj = ResourceManager.GetObject("warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Weblink {
            get {
                object obj = ResourceManager.GetObject("Weblink", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string X_ALREADY_ACTIVE {
            get {
                return ResourceManager.GetString("X_ALREADY_ACTIVE", resourceCulture);
            }
        }
        
        internal static string X_ALREADY_LOCKED {
            get {
                return ResourceManager.GetString("X_ALREADY_LOCKED", resourceCulture);
            }
        }
        
        internal static string X_ARE_CURRENTLY_PAID_BY_SETTING {
            get {
                return ResourceManager.GetString("X_ARE_CURRENTLY_PAID_BY_SETTING", resourceCulture);
            }
        }
        
        internal static string X_AT_Y {
            get {
                return ResourceManager.GetString("X_AT_Y", resourceCulture);
            }
        }
        
        internal static string X_INFO {
            get {
                return ResourceManager.GetString("X_INFO", resourceCulture);
            }
        }
        
        internal static string X_LOCKED {
            get {
                return ResourceManager.GetString("X_LOCKED", resourceCulture);
            }
        }
        
        internal static string X_OUT_OF_Y_ARE_CURRENTLY_PAID_BY_SETTING {
            get {
                return ResourceManager.GetString("X_OUT_OF_Y_ARE_CURRENTLY_PAID_BY_SETTING", resourceCulture);
            }
        }
        
        internal static string X_PLAYERS_SELECTED {
            get {
                return ResourceManager.GetString("X_PLAYERS_SELECTED", resourceCulture);
            }
        }
        
        internal static string X_RESTRICTED {
            get {
                return ResourceManager.GetString("X_RESTRICTED", resourceCulture);
            }
        }
        
        internal static string YOU_CAN_VIEW_SCHEDULE_TAB {
            get {
                return ResourceManager.GetString("YOU_CAN_VIEW_SCHEDULE_TAB", resourceCulture);
            }
        }
        
        internal static string YOU_CANT_WITHDRAW_MORE_THAN_BALANCE {
            get {
                return ResourceManager.GetString("YOU_CANT_WITHDRAW_MORE_THAN_BALANCE", resourceCulture);
            }
        }
        
        internal static string YOU_DIDNT_SAVE_CHANGES_CLOSE_ANYWAY {
            get {
                return ResourceManager.GetString("YOU_DIDNT_SAVE_CHANGES_CLOSE_ANYWAY", resourceCulture);
            }
        }
        
        internal static string YOU_MUST_SELECT_FILE_BEFORE_ATTACH {
            get {
                return ResourceManager.GetString("YOU_MUST_SELECT_FILE_BEFORE_ATTACH", resourceCulture);
            }
        }
        
        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        internal static string Face {
            get {
                return ResourceManager.GetString("Face", resourceCulture);
            }
        }
        
        internal static string Level {
            get {
                return ResourceManager.GetString("Level", resourceCulture);
            }
        }
        
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
    }
}
