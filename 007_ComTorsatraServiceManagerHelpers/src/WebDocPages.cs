/*
 * Holds a fixed catalogue of documentation-page references that other code reads by field name.
 * Each public static readonly field is built once, during type initialization, by calling the
 * WebDocPage constructor with either one string or two strings. Nothing here reads, combines or
 * changes the values afterwards. The first string is a colon-separated path, most ending in a
 * 'start' segment, and some carry their own '#' or '?' part. Fields are grouped by product area:
 * contests, tournaments, request reports, table and game settings, promotions, avatars and a block
 * of 'tbd' entries.
 */
namespace Com.Torsatra.ServiceManager.Helpers
{
    /// <summary>
    /// Being static, the class cannot be instantiated or subclassed, so callers use
    /// WebDocPages.FieldName. The runtime runs all field initializers in declaration order before
    /// the first use of any field. An exception thrown by one WebDocPage constructor call would
    /// therefore surface as a TypeInitializationException when any field is accessed, not only the
    /// one that failed.
    /// </summary>
    public static class WebDocPages
    {
        /// <summary>
        /// The shortest path in the table is a lone 'start' segment with no area prefix, passed
        /// through the one-argument constructor form.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_START = new WebDocPage("start");

        /// <summary>
        /// Uses the two-argument form: a page path plus the separate string
        /// 'filter_from_a_file_and_clipboard'. Later entries instead embed a '#' part inside a
        /// single string. How the two strings are combined is decided inside WebDocPage, so keep
        /// whichever form an entry already uses when editing it.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_FILTER_FROM_FILE =
            new WebDocPage("quick:report:filters:start", "filter_from_a_file_and_clipboard");

        /// <summary>
        /// The cashdrop and cashdrop2 paths below are distinct strings, so changing one entry
        /// leaves the other untouched.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_CONTESTS_CASHDROP_START = new WebDocPage("contests:cashdrop:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_CASHDROP_V2_START = new WebDocPage("contests:cashdrop2:start");

        /// <summary>
        /// Points at the 'create' sub-path under cashdrop rather than the 'start' page used by
        /// DOCS_URL_CONTESTS_CASHDROP_START, and adds a second argument.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_CONTESTS_CASHDROP_HOW_TO_DIFFER_PRIZES_BY_STAKES =
            new WebDocPage("contests:cashdrop:create:start", "how_to_differ_prizes_by_stakes");

        /// <summary>
        /// These contest entries follow the pattern 'contests:&lt;code&gt;:start', and the code in
        /// the path matches the code in the field name. A new contest type can be added by copying
        /// this shape.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_CONTESTS_HHB_START = new WebDocPage("contests:hhb:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_HCL_START = new WebDocPage("contests:hcl:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_TLT_START = new WebDocPage("contests:tlt:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_PRIZES_START = new WebDocPage("contests:prizes:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_SCL_START = new WebDocPage("contests:scl:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_LOTTERY_START = new WebDocPage("contests:lottery:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_SB_START = new WebDocPage("contests:sb:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_CSB_START = new WebDocPage("contests:csb:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_MB_START = new WebDocPage("contests:mb:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_TB_START = new WebDocPage("contests:tb:start");

        /// <summary>
        /// From here the MB entries nest one level deeper as 'contests:mb:&lt;task&gt;:start'. From
        /// ENTER_LOBBY onward, the field names drop the _START suffix while the paths still end in
        /// 'start'.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_CONTESTS_MB_EARN_CP_START = new WebDocPage("contests:mb:earncp:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_MB_PLAY_HANDS_START = new WebDocPage("contests:mb:playhands:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_MB_PLAY_TOURNAMENTS_START = new WebDocPage("contests:mb:playtournaments:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_MB_KICK_PLAYERS_START = new WebDocPage("contests:mb:kickplayers:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_MB_GET_COMBINATION_START = new WebDocPage("contests:mb:getcombination:start");

        /// <summary>
        /// The path segment is the field's words run together in lowercase: ENTER_LOBBY becomes
        /// 'enterlobby'. The same holds for most neighbouring MB entries.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_CONTESTS_MB_ENTER_LOBBY = new WebDocPage("contests:mb:enterlobby:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_MB_GENERATE_RAKE = new WebDocPage("contests:mb:generaterake:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_MB_GET_WINNING_STREAK = new WebDocPage("contests:mb:getwinningstreak:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_MB_PLACE_BETS = new WebDocPage("contests:mb:placebets:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_MB_ACCUMULATE_WINNINGS = new WebDocPage("contests:mb:accumulatewinnings:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_MB_PLAY_ROUNDS = new WebDocPage("contests:mb:playrounds:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_MB_EXCHANGE_CP = new WebDocPage("contests:mb:exchangecp:start");

        /// <summary>
        /// Path and name diverge here: EARN_CP_LEVELS maps to the segment 'earnlevel', not
        /// 'earncplevels'. Search by path when looking up this entry.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_CONTESTS_MB_EARN_CP_LEVELS = new WebDocPage("contests:mb:earnlevel:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_MB_GO_ALL_IN_AT_CASH_TABLES = new WebDocPage("contests:mb:goallinatcashtables:start");

        public static readonly WebDocPage DOCS_URL_CONTESTS_MB_BLUFF_AT_CASH_TABLES = new WebDocPage("contests:mb:bluffatcashtables:start");

        /// <summary>
        /// Wrapped over two lines only for length; it is still the one-argument form.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_CONTESTS_MB_WIN_HANDS_AGAINST_COMBINATION =
            new WebDocPage("contests:mb:winhandsagainstcombination:start");


        /// <summary>
        /// A single-level contest path, like the short-code contest entries above.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_CONTESTS_OPTIN_START = new WebDocPage("contests:optin:start");

        /// <summary>
        /// Two-argument form pointing into the general tourney page with 'kickout' as the second
        /// string. DOCS_URL_AUTOMATIC_SNG_CREATION later uses a deeper path under the same
        /// 'tourney:general' prefix.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_TOURNEY_KICK_OUT_INACTIVE_PLAYERS =
            new WebDocPage("tourney:general:start", "kickout");

        /// <summary>
        /// The '#management' part is embedded in the single argument rather than passed as a second
        /// string, so the path and that part are stored as one value.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_VIP_MANAGE_CP_LEVELS = new WebDocPage("vip:start#management");

        public static readonly WebDocPage DOCS_URL_PROMO_MANUAL_START = new WebDocPage("promo:manual:start");

        public static readonly WebDocPage DOCS_URL_TOURNEY_MULTIENTRY_START = new WebDocPage("tourney:multientry:start");

        /// <summary>
        /// The field name describes a question, but the path follows the usual
        /// '&lt;area&gt;:&lt;topic&gt;:start' shape.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_HOW_IMPORT_OPERATIONS_FUNCTIONALITY_WORKS =
            new WebDocPage("operations:importing:start");

        /// <summary>
        /// Segments mix hyphens (data-types) and, elsewhere, underscores (fraud_control). Copy
        /// spelling exactly, since no normalization happens in this class.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_UAC_DATA_TYPES_START = new WebDocPage("uac:data-types:start");

        /// <summary>
        /// The TAGS_ fields all map to 'game-client-appearance' paths rather than a 'tags' segment.
        /// The base entry is that area's start page, and each of the following six names one
        /// sub-page.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_TAGS_START = new WebDocPage("game-client-appearance:start");
        public static readonly WebDocPage DOCS_URL_TAGS_START_COLOR_MY_GAMES = new WebDocPage("game-client-appearance:highlight-my-games:start");
        public static readonly WebDocPage DOCS_URL_TAGS_START_COLOR_GAMES_IN_LIST_BY_TAGS = new WebDocPage("game-client-appearance:highlight-games-in-list:start");
        public static readonly WebDocPage DOCS_URL_TAGS_START_COLOR_TOURNAMENTS_BY_STATUS = new WebDocPage("game-client-appearance:color-tournaments-status:start");
        public static readonly WebDocPage DOCS_URL_TAGS_START_GAMES_FILTER = new WebDocPage("game-client-appearance:games-formats-filters:start");
        public static readonly WebDocPage DOCS_URL_TAGS_START_OTHER_SETTINGS = new WebDocPage("game-client-appearance:other-settings:start");
        /// <summary>
        /// WINDFALL_TILES maps to the 'tile-images' sub-page.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_TAGS_START_WINDFALL_TILES = new WebDocPage("game-client-appearance:tile-images:start");


        public static readonly WebDocPage DOCS_URL_CASHIER_WALLET_SETTINGS_START =
            new WebDocPage("cashier:wallet-settings:start");

        /// <summary>
        /// The anonymous Chinese poker page lives under 'chinese-poker', while the creation entry
        /// further down uses 'tourney:chinese:create'.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_CHINESE_POKER_ANONYMOUS =
            new WebDocPage("chinese-poker:anonymous:start");

        /// <summary>
        /// The TEENPATTI field reuses the poker-table creation path with 'game_settings' as a
        /// second argument. DOCS_URL_TABLE_CREATION_RULES and DOCS_URL_POKER_TABLE_PASSWORD also
        /// use 'poker-tables:creation:start', each through its own instance.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_TEENPATTI_GAME_TYPE =
            new WebDocPage("poker-tables:creation:start", "game_settings");

        /// <summary>
        /// Points at 'tourney:chinese:create:start' with 'fantasy' as the second string, not at the
        /// 'chinese-poker' area used just above.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_CHINESE_POKER_CREATION =
            new WebDocPage("tourney:chinese:create:start", "fantasy");

        /// <summary>
        /// Request-report entries down to the microgaming bingo one all use the one-argument form
        /// with the shape 'reqreports:&lt;report&gt;:start'. Report segments are often shortened
        /// compared to field names, for example 'cp-earnings' for COMP_POINTS_EARNINGS.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_REQREPORTS_ACTIVE_PLAYERS_LIST =
            new WebDocPage("reqreports:active-players:start");

        /// <summary>
        /// BALANCE_OF_AGENTS_PLAYERS maps to the shorter segment 'player-balance'.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_REQREPORTS_BALANCE_OF_AGENTS_PLAYERS =
            new WebDocPage("reqreports:player-balance:start");

        public static readonly WebDocPage DOCS_URL_REQREPORTS_COMP_POINTS_EARNINGS =
            new WebDocPage("reqreports:cp-earnings:start");

        public static readonly WebDocPage DOCS_URL_REQREPORTS_EXPORT_OPERATIONS =
            new WebDocPage("reqreports:export-operations:start");

        public static readonly WebDocPage DOCS_URL_REQREPORTS_PLAYERS_BALANCE_TURNOVER_PER_FACE =
            new WebDocPage("reqreports:player-balance-turnover-per-face:start");

        public static readonly WebDocPage DOCS_URL_REQREPORTS_PLAYERS_STACK_IN_ACTIVE_TOURNAMENTS =
            new WebDocPage("reqreports:player-tourney-stack:start");

        public static readonly WebDocPage DOCS_URL_REQREPORTS_RAKE_FOR_STAKES_PER_MONTH =
            new WebDocPage("reqreports:rake-per-stake:start");

        /// <summary>
        /// The by-days and per-month club-games reports differ only by the '-bydays' suffix. The
        /// per-month path 'rev-per-client-clubgames' carries no month marker.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_REQREPORTS_REVENUE_PER_CLIENT_FROM_CLUB_GAMES_BY_DAYS =
            new WebDocPage("reqreports:rev-per-client-clubgames-bydays:start");

        public static readonly WebDocPage DOCS_URL_REQREPORTS_REVENUE_PER_CLIENT_FROM_CLUB_GAMES_PER_MONTH =
            new WebDocPage("reqreports:rev-per-client-clubgames:start");

        /// <summary>
        /// The country revenue reports are split into a by-months path and a
        /// house-and-remote-currencies path, shortened to 'house-remote'.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_REQREPORTS_REVENUE_PER_COUNTRY_BY_MONTHS =
            new WebDocPage("reqreports:revenue-per-country-months:start");

        public static readonly WebDocPage DOCS_URL_REQREPORTS_REVENUE_PER_COUNTRY_HOUSE_AND_REMOTE_CURRENCIES =
            new WebDocPage("reqreports:revenue-per-country-house-remote:start");

        public static readonly WebDocPage DOCS_URL_REQREPORTS_REVENUE_PER_FACE_BY_MONTHS =
            new WebDocPage("reqreports:revenue-per-face-months:start");

        public static readonly WebDocPage DOCS_URL_REQREPORTS_REVENUE_PER_FACE_BY_DAYS =
            new WebDocPage("reqreports:revenue-per-face-days:start");

        /// <summary>
        /// The path 'revenue-per-player' has no day marker, unlike 'revenue-per-face-days' just
        /// above, even though the field name says BY_DAYS.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_REQREPORTS_REVENUE_PER_PLAYER_BY_DAYS =
            new WebDocPage("reqreports:revenue-per-player:start");

        public static readonly WebDocPage DOCS_URL_REQREPORTS_WINNERS_LOSERS_START =
            new WebDocPage("reqreports:winners-losers:start");

        public static readonly WebDocPage DOCS_URL_REQREPORTS_PLAYER_EXCLUSIONS =
            new WebDocPage("reqreports:player-exclusions:start");

        public static readonly WebDocPage DOCS_URL_REQREPORTS_PLAYER_DEPOSIT_LIMITS =
            new WebDocPage("reqreports:deposit-limits:start");

        public static readonly WebDocPage DOCS_URL_REQREPORTS_TRANSACTIONS = new WebDocPage("reqreports:transactions:start");

        public static readonly WebDocPage DOCS_URL_REQREPORTS_TOP_PLAYERS = new WebDocPage("reqreports:top-players:start");

        public static readonly WebDocPage DOCS_URL_REQREPORTS_TOURNAMENT_STATISTICS = new WebDocPage("reqreports:tourney-stats:start");

        public static readonly WebDocPage DOCS_URL_REQREPORTS_TABLE_GAMES_STATS = new WebDocPage("reqreports:table-games-stats:start");

        public static readonly WebDocPage DOCS_URL_REQREPORTS_FACE_BALANCE_TURNOVER = new WebDocPage("reqreports:face-balance-turnover:start");

        /// <summary>
        /// Uses the same one-argument shape as the other request reports despite its longer name.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_REQREPORTS_REVENUE_FROM_MICROGAMING_BINGO_REPORT = new WebDocPage("reqreports:revenue-from-microgaming-bingo:start");

        /// <summary>
        /// DOCS_URL_POKER_TABLE_BBJ below is built from the same 'bbj:start' string. The two are
        /// separate objects, so ReferenceEquals between them is false, and any other equality
        /// depends on WebDocPage's own comparison.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_BBJ_START = new WebDocPage("bbj:start");

        /// <summary>
        /// The field name says CREATE, but the path is the area's start page with no 'create'
        /// segment.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_CREATE_TOURNAMENT_JACKPOT_START =
            new WebDocPage("tournament-jackpot:start");

        public static readonly WebDocPage DOCS_URL_CAPTCHA_START = new WebDocPage("captcha:start");

        public static readonly WebDocPage DOCS_URL_COMP_CP_EXCHANGE_START = new WebDocPage("comp:cp-exchange:start");

        /// <summary>
        /// BLACK_LIST maps to the segment 'black_label'. The fraud_control entries use underscores
        /// throughout their paths.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_BLACK_LIST = new WebDocPage("fraud_control:black_label:start");

        public static readonly WebDocPage DOCS_URL_SUSPICION_SETTINGS = new WebDocPage("fraud_control:suspicion:start");

        public static readonly WebDocPage DOCS_URL_FAILED_LOGIN_ACTIONS = new WebDocPage("fraud_control:failed_login_actions:start");

        public static readonly WebDocPage DOCS_URL_PLAYER_NOTIFICATION = new WebDocPage("player-notification:start");

        /// <summary>
        /// Base page for poker-game settings. The following entries reuse this exact first string
        /// and differ only in the second argument naming a section.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_OTHER_SETTINGS_POKER_GAMES = new WebDocPage("other-settings:poker-games:start");

        public static readonly WebDocPage DOCS_URL_OTHER_SETTINGS_POKER_GAMES_TIMEOUTS =
            new WebDocPage("other-settings:poker-games:start", "timeouts");

        public static readonly WebDocPage DOCS_URL_OTHER_SETTINGS_POKER_GAMES_CARD_DEALING_DELAYS =
            new WebDocPage("other-settings:poker-games:start", "card_dealing_delays");

        public static readonly WebDocPage DOCS_URL_OTHER_SETTINGS_POKER_GAMES_CARD_ANIMATION_TIME =
            new WebDocPage("other-settings:poker-games:start", "animation_time");

        /// <summary>
        /// The second argument contains hyphens inside an underscore-joined string. It is passed
        /// verbatim.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_OTHER_SETTINGS_POKER_GAMES_BUYIN_OBLIGATION =
            new WebDocPage("other-settings:poker-games:start", "buy-in_obligation_for_short-stacks");

        public static readonly WebDocPage DOCS_URL_OTHER_SETTINGS_POKER_GAMES_INACTIVITY_SETTINGS =
            new WebDocPage("other-settings:poker-games:start", "inactivity_settings");

        public static readonly WebDocPage DOCS_URL_OTHER_SETTINGS_POKER_GAMES_REMATCH = 
            new WebDocPage("other-settings:poker-games:start", "rematch_play_same_sng_windfall");

        /// <summary>
        /// Windfall creation page. The entry after it appends '#additional_options' inside the same
        /// single string instead of using the two-argument form.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_CREATE_WINDFALL = new WebDocPage("windfall:create-windfall:start");

        public static readonly WebDocPage DOCS_URL_CREATE_WINDFALL_ADDITIONAL_OPTIONS =
            new WebDocPage("windfall:create-windfall:start#additional_options");
        
        /// <summary>
        /// The field name says CREATE_STATISTICS, but the path is just 'statistics:start'.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_CREATE_STATISTICS =
            new WebDocPage("statistics:start");

        /// <summary>
        /// Third entry built on 'poker-tables:creation:start', this time with
        /// 'automatic_table_creation_rules' as its second argument.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_TABLE_CREATION_RULES = new WebDocPage("poker-tables:creation:start", "automatic_table_creation_rules");
        
        /// <summary>
        /// Although the field is grouped with POKER_TABLE entries, its path has no 'poker-tables'
        /// prefix.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_POKER_TABLE_ALL_IN_CASHOUT = new WebDocPage("all_in_cashout:start");

        public static readonly WebDocPage DOCS_URL_POKER_TABLE_ANTE = new WebDocPage("poker-tables:ante:start");

        public static readonly WebDocPage DOCS_URL_POKER_TABLE_CAP = new WebDocPage("poker-tables:cap:start");

        public static readonly WebDocPage DOCS_URL_POKER_TABLE_STRADDLE = new WebDocPage("poker-tables:straddle:start");

        /// <summary>
        /// Same page as DOCS_URL_POKER_TABLE_STRADDLE with '#restraddle' embedded in the string, so
        /// the two entries differ only by that part.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_POKER_TABLE_STRADDLE_AND_RESTRADDLE = 
            new WebDocPage("poker-tables:straddle:start#restraddle");

        /// <summary>
        /// TWICE maps to the segment 'rit'.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_POKER_TABLE_TWICE = new WebDocPage("poker-tables:rit:start");

        public static readonly WebDocPage DOCS_URL_POKER_TABLE_BBJ = new WebDocPage("bbj:start");

        public static readonly WebDocPage DOCS_URL_POKER_TABLE_ANONYMOUS = new WebDocPage("poker-tables:anonymous:start");

        /// <summary>
        /// Disconnection protection is split by game family under 'disconnect': 'poker' here and
        /// 'chinese-poker' on the next entry.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_POKER_TABLE_DISCONNECTION_PROTECTION = new WebDocPage("disconnect:poker:start");

        public static readonly WebDocPage DOCS_URL_CHINESE_TABLE_DISCONNECTION_PROTECTION = new WebDocPage("disconnect:chinese-poker:start");

        public static readonly WebDocPage DOCS_URL_POKER_TABLE_PASSWORD = new WebDocPage("poker-tables:creation:start");

        /// <summary>
        /// This path has one more segment than its neighbours: 'speed:mode' before 'start'.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_POKER_TABLE_GAME_SPEED_MODE = new WebDocPage("poker-tables:speed:mode:start");

        public static readonly WebDocPage DOCS_URL_BAN_START = new WebDocPage("ban:start");

        /// <summary>
        /// Tournament feature pages share the shape 'tourney:&lt;feature&gt;:start', mostly through
        /// the one-argument form.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_TOURNEY_KNOCKOUT_START = new WebDocPage("tourney:knockout:start");

        public static readonly WebDocPage DOCS_URL_TOURNEY_RE_BUY_START = new WebDocPage("tourney:re-buy:start");

        public static readonly WebDocPage DOCS_URL_TOURNEY_GUARANTEED_START = new WebDocPage("tourney:guaranteed:start");

        public static readonly WebDocPage DOCS_URL_TOURNEY_DEAL_START = new WebDocPage("tourney:deal:start");

        public static readonly WebDocPage DOCS_URL_TOURNEY_PAUSING_START = new WebDocPage("tourney:pausing:start");

        public static readonly WebDocPage DOCS_URL_TOURNEY_ANONYMOUS_START =
            new WebDocPage("tourney:anonymous:start");

        /// <summary>
        /// Uses the two-argument form with 'time-limited_tournament' under the multi-table tourney
        /// page.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_TOURNEY_MULTI_START_TIME_LIMITED =
            new WebDocPage("tourney:multi:start", "time-limited_tournament");

        public static readonly WebDocPage DOCS_URL_TOURNEY_SHOOTOUT_START = new WebDocPage("tourney:shootout:start");

        public static readonly WebDocPage DOCS_URL_TOURNEY_BOOST_START = new WebDocPage("tourney:boost:start");

        /// <summary>
        /// Segmentation has its own top-level path, placed among the tourney entries.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_SEGMENTATION_START = new WebDocPage("segmentation:start");

        public static readonly WebDocPage DOCS_URL_TOURNEY_LATE_REG_START = new WebDocPage("tourney:late-reg:start");

        public static readonly WebDocPage DOCS_URL_TOURNEY_MOVE_BUYIN_START = new WebDocPage("tourney:move-buyin:start");

        public static readonly WebDocPage DOCS_URL_TOURNEY_PASSWORD_START = new WebDocPage("tourney:password:start");

        public static readonly WebDocPage DOCS_URL_LEVEL_STRUCTURE_START = new WebDocPage("level-structure:start");

        /// <summary>
        /// Its first string equals that of DOCS_URL_CONTESTS_MB_START, and it adds
        /// 'how_to_create_a_mb_contest' as a second argument.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_HOW_TO_CREATE_MB_CONTEST =
            new WebDocPage("contests:mb:start", "how_to_create_a_mb_contest");

        /// <summary>
        /// Embeds '#how_to_change_player_s_level_manually' in a single string under the VIP FAQ
        /// page, not the 'vip:start' page used by DOCS_URL_VIP_MANAGE_CP_LEVELS.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_THE_CASES_OF_CP_LEVEL_CHANGE =
            new WebDocPage("vip:faq:start#how_to_change_player_s_level_manually");

        public static readonly WebDocPage DOCS_URL_GAMING_STATISTICS_START =
            new WebDocPage("fraud_control:gaming_statistics:start");

        public static readonly WebDocPage DOCS_URL_SIMULTANEOUS_PLAY_LIMITS =
            new WebDocPage("simultaneous_play_limits:start");

        public static readonly WebDocPage DOCS_URL_POKER_TABLES_BUTTON_BLIND_START =
            new WebDocPage("poker-tables:button-blind:start");

        /// <summary>
        /// Live tournaments use 'tourney_live', an underscore-joined top-level segment, rather than
        /// a sub-path of 'tourney'.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_POKER_LIVE_TOURNAMENT_START =
            new WebDocPage("tourney_live:start");

        public static readonly WebDocPage DOCS_URL_FRAUD_CONTROL_OPPONENTS_LIST =
            new WebDocPage("fraud_control:opponents_list:start");

        /// <summary>
        /// Two-argument form on the contest settings page, with 'schedule' as the section string.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_CONTEST_SCHEDULE =
            new WebDocPage("contests:settings:start", "schedule");

        public static readonly WebDocPage DOCS_URL_CONTEST_HIDE = new WebDocPage("contests:hide:start");
        
        public static readonly WebDocPage DOCS_URL_BOUNTY_JACKPOT = new WebDocPage("bounty_jackpot:start");

        /// <summary>
        /// Promo bonus entries embed '#&lt;kind&gt;' in a single string under
        /// 'promo:overview:bonuses:start'. For most of them the fragment repeats the field's suffix
        /// in lowercase.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_PROMO_BONUS_FLAT_AMOUNT =
            new WebDocPage("promo:overview:bonuses:start#flat_amount");

        public static readonly WebDocPage DOCS_URL_PROMO_BONUS_FLAT_AMOUNT_PROPORTIONAL_TO_LBP =
            new WebDocPage("promo:overview:bonuses:start#flat_amount_proportional_to_lbp");

        public static readonly WebDocPage DOCS_URL_PROMO_BONUS_PERCENT_OF_DEPOSIT =
            new WebDocPage("promo:overview:bonuses:start#percent_of_deposit");

        public static readonly WebDocPage DOCS_URL_PROMO_BONUS_PRIZE_POOL_EQUALLY =
            new WebDocPage("promo:overview:bonuses:start#prize_pool_equally");

        public static readonly WebDocPage DOCS_URL_PROMO_BONUS_PRIZE_POOL_PROPORTIONAL_TO_LBP =
            new WebDocPage("promo:overview:bonuses:start#prize_pool_proportional_to_lbp");

        public static readonly WebDocPage DOCS_URL_PROMO_BONUS_TICKET_TO_TOURNAMENT_SETTING =
            new WebDocPage("promo:overview:bonuses:start#ticket_to_tournament_setting");

        public static readonly WebDocPage DOCS_URL_PROMO_BONUS_TICKET_TO_SPECIFIC_TOURNAMENT =
            new WebDocPage("promo:overview:bonuses:start#ticket_to_specific_tournament");

        public static readonly WebDocPage DOCS_URL_PROMO_BONUS_LEVEL =
            new WebDocPage("promo:overview:bonuses:start#level");

        public static readonly WebDocPage DOCS_URL_PROMO_BONUS_OFFLINE_PRIZE =
            new WebDocPage("promo:overview:bonuses:start#offline_prize");

        public static readonly WebDocPage DOCS_URL_PROMO_BONUS_INCLUDE_TO_GROUP =
            new WebDocPage("promo:overview:bonuses:start#include_to_group");

        public static readonly WebDocPage DOCS_URL_PROMO_BONUS_EXCLUDE_FROM_GROUP =
            new WebDocPage("promo:overview:bonuses:start#exclude_from_group");

        /// <summary>
        /// Exception to the pattern above: RELEASE_LOCKED_BONUS uses the fragment '#bonus_abuse'.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_PROMO_BONUS_RELEASE_LOCKED_BONUS =
            new WebDocPage("promo:overview:bonuses:start#bonus_abuse");

        public static readonly WebDocPage DOCS_URL_PROMO_BONUS_RANDOM_PRIZE =
            new WebDocPage("promo:overview:bonuses:start#random_prize");

        /// <summary>
        /// Although named with the bonus entries, this one points at the 'reporting' page instead
        /// of 'bonuses'.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_PROMO_BONUS_RANDOM_PRIZE_SETTINGS =
            new WebDocPage("promo:overview:reporting:start#random_prize_settings");

        /// <summary>
        /// Same 'tourney:late-reg:start' page as DOCS_URL_TOURNEY_LATE_REG_START, with
        /// '#late_registration_protection' embedded.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_TOURNEY_LATE_REGISTRATION_PROTECTION =
            new WebDocPage("tourney:late-reg:start#late_registration_protection");

        public static readonly WebDocPage DOCS_URL_PROMOCODES_START = new WebDocPage("promocodes:start");

        /// <summary>
        /// Tourney policy-rule entries share the first string 'tourney:policy:rules:start' and
        /// differ only in the second argument naming the rule.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_POLICY_RULE_RETURN_CONTRIBUTIONS =
            new WebDocPage("tourney:policy:rules:start", "return_contributions");

        public static readonly WebDocPage DOCS_URL_POLICY_RULE_LOWEST_PRIZE_REST_BY_CHIPS =
            new WebDocPage("tourney:policy:rules:start", "lowest_prize_rest_by_chips");

        public static readonly WebDocPage DOCS_URL_POLICY_RULE_EQUALLY_50_BY_CHIPS =
            new WebDocPage("tourney:policy:rules:start", "equally_50_by_chips");

        public static readonly WebDocPage DOCS_URL_POLICY_RULE_TICKET_TO_ALL =
            new WebDocPage("tourney:policy:rules:start", "ticket_to_all");

        public static readonly WebDocPage DOCS_URL_POLICY_RULE_TAKE_PRIZE_POOL_TO_HOUSE =
            new WebDocPage("tourney:policy:rules:start", "take_prize_pool_to_house");

        /// <summary>
        /// Game-mode pages such as all-in-or-fold and flipout have their own top-level segment.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_ALL_IN_OR_FOLD = new WebDocPage("all_in_or_fold:start");

        public static readonly WebDocPage DOCS_URL_FLIPOUT = new WebDocPage("flipout:start");

        /// <summary>
        /// Three avatar entries share 'avatars:start' and are distinguished by their second
        /// argument.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_PREDEFINED_AVATARS =
            new WebDocPage("avatars:start", "predefined_avatars");

        public static readonly WebDocPage DOCS_URL_STANDARD_AVATARS =
            new WebDocPage("avatars:start", "standard_avatars_management");

        public static readonly WebDocPage DOCS_URL_SYSTEM_AVATARS = new WebDocPage("avatars:start", "system_avatars");

        /// <summary>
        /// A four-segment path nested under 'tourney:general', the same prefix used by
        /// DOCS_URL_TOURNEY_KICK_OUT_INACTIVE_PLAYERS.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_AUTOMATIC_SNG_CREATION =
            new WebDocPage("tourney:general:automatic_sit_n_go_creation_rules:start");

        /// <summary>
        /// Two-argument form: the casino start page plus 'casino_games_management_in_sm'.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_CASINO_GAMES_MANAGEMENT_IN_SM =
            new WebDocPage("casino:start", "casino_games_management_in_sm");

        public static readonly WebDocPage DOCS_URL_CASINO_APPEARANCE = new WebDocPage("casino_appearance:start");

        public static readonly WebDocPage DOCS_URL_REMOTE_GAMES = new WebDocPage("remote_games:start");

        /// <summary>
        /// Tag pages for tables and tournaments live under their own areas, unlike the
        /// DOCS_URL_TAGS_ fields, which point at 'game-client-appearance'.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_POKER_TABLE_TAGS = new WebDocPage("poker-tables:tags:start");

        public static readonly WebDocPage DOCS_URL_TOURNEY_TAGS_START = new WebDocPage("tourney:tags:start");

        /// <summary>
        /// The TBD_LINK entries share the prefix 'tbd:textsource?' and carry a '?' part rather than
        /// '#'. Each field name repeats the string's suffix after 'link_', so a string and its
        /// field can be matched in either direction.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_TBD_LINK_153250_1 = new WebDocPage("tbd:textsource?link_153250_1");

        public static readonly WebDocPage DOCS_URL_TBD_LINK_153738_1 = new WebDocPage("tbd:textsource?link_153738_1");

        public static readonly WebDocPage DOCS_URL_TBD_LINK_153738_2 = new WebDocPage("tbd:textsource?link_153738_2");

        public static readonly WebDocPage DOCS_URL_TBD_LINK_153738_3 = new WebDocPage("tbd:textsource?link_153738_3");

        public static readonly WebDocPage DOCS_URL_TBD_LINK_154086_1 = new WebDocPage("tbd:textsource?link_154086_1");

        public static readonly WebDocPage DOCS_URL_TBD_LINK_154086_2 = new WebDocPage("tbd:textsource?link_154086_2");

        public static readonly WebDocPage DOCS_URL_TBD_LINK_154086_3 = new WebDocPage("tbd:textsource?link_154086_3");

        public static readonly WebDocPage DOCS_URL_TBD_LINK_154086_4 = new WebDocPage("tbd:textsource?link_154086_4");

        public static readonly WebDocPage DOCS_URL_TBD_LINK_154086_5 = new WebDocPage("tbd:textsource?link_154086_5");

        public static readonly WebDocPage DOCS_URL_TBD_LINK_154086_6 = new WebDocPage("tbd:textsource?link_154086_6");

        public static readonly WebDocPage DOCS_URL_TBD_LINK_154514_1 = new WebDocPage("tbd:textsource?link_154514_1");

        public static readonly WebDocPage DOCS_URL_TBD_LINK_158064_1 = new WebDocPage("tbd:textsource?link_158064_1");

        /// <summary>
        /// The last entry follows the same 'tbd:textsource?link_&lt;suffix&gt;' shape as the ones
        /// before it.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_TBD_LINK_158270_1 = new WebDocPage("tbd:textsource?link_158270_1");
    }
}
