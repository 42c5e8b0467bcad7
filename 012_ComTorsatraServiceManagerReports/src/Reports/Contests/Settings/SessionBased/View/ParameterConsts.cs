/*
 * Static catalogues of parameter names and help texts for session-based contest settings. GENERAL
 * and TOURNAMENT map a group heading to an inner dictionary from parameter name to description.
 * CONDITIONAL_TOOLTIPS is a flat map from condition name to tooltip text. Descriptions of the
 * Converted parameters hold a {0} composite-format placeholder, which stays literal unless a
 * consumer passes the text through string.Format with a value. All three are shared static
 * instances, built once when the class is first used.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased.View
{
    /// <summary>
    /// The fields are readonly only as references. The dictionaries are ordinary mutable Dictionary
    /// instances, so an Add or indexer write from any caller changes the data every later reader
    /// sees. Dictionary's contract does not promise enumeration order, so menus built from these
    /// should not rely on the written order. Index initializers call the setter, so a repeated key
    /// inside one initializer silently keeps the last value instead of throwing. The same name in
    /// two groups, such as CP in General and Tournament player, lives in separate inner
    /// dictionaries without clashing, but flattening all groups yields it twice.
    /// </summary>
    internal static class ParameterConsts
    {
        //ключи - это названия для группупровых элементов
        //значение - словарь с ключом - параметром, и зачением - описанием параметра
        public static readonly IDictionary<string, IDictionary<string, string>> GENERAL =
            new Dictionary<string, IDictionary<string, string>>
            {
                ["General"] = new Dictionary<string, string>
                {
                    ["Hands"] = "Number of hands played in session",
                    ["RakedHands"] = "Number of hands where rake was taken",
                    ["WonHands"] = "Number of hands won by player",
                    ["ShowdownHands"] = "Number of hands where player takes part in showdown",
                    ["WonShowdownHands"] = "Number of hands won by player at showdown",
                    ["AllinHands"] = "Number of hands where player goes all-in",
                    ["WonAllinHands"] = "Number of hands where player moved all-in and win",
                    ["Rounds"] = "Number of rounds played in session",
                    ["SessionTime"] = "Total duration of player session in minutes",
                    ["PlayTime"] = "Cumulative duration of hands where player receive cards, in minutes",
                    ["Rake"] = "Total amount of rake paid by player, in game currency",
                    ["RakeConverted"] = "Total amount of rake paid by player, converted to {0}",
                    ["HouseRevenue"] = "Total amount of money loss by player in session, in game currency",
                    ["HouseRevenueConverted"] = "Total amount of money loss by player in session, converted to {0}",
                    ["Buyin"] = "Total amount of contribution in session, in game currency",
                    ["BuyinConverted"] = "Total amount of contribution in session, converted to {0}",
                    ["Bets"] = "Total amount of player's bets in session, in game currency",
                    ["BetsConverted"] = "Total amount of player's bets in session, converted to {0}",
                    ["Wins"] = "Total amount of player's wins in session, in game currency",
                    ["WinsConverted"] = "Total amount of player's wins in session, converted to {0}",
                    ["Payout"] = "Total amount paid out to player at the end of the session, in game currency",
                    ["PayoutConverted"] = "Total amount paid out to player at the end of the session, converted to {0}",
                    ["CP"] = "Total amount of comp points earned by player in session",
                },
                ["Danish slots"] = new Dictionary<string, string>
                {
                    ["CoinValue"] = "Game machine coin value",
                    ["Spins"] = "Number of spins made in session",
                    ["WonSpins"] = "Number of profitable spins that brought credits and/or bonus game in session",
                    ["WonJackpotSpils"] = "Number of jackpot spils won by player in session",
                    ["WonJackpotSpilBonuses"] = "Number of Jackpot Spil bonuses won by player in session",
                    ["WonThreeOfKind"] = "Number of combinations of main symbols (in different games it can be "
                                         + "'Two of a kind, 'Three of a kind', 'Four of a kind' or 'Five of a kind') "
                                         + "won by player in session",
                    ["WonMainBonusGames"] = "Number of main bonus games won by player in session"
                }
            };

        /// <summary>
        /// Same group-to-parameters shape as GENERAL, for tournament contests. Many entries come in
        /// pairs: a tournament-currency parameter and a Converted variant whose text takes {0}.
        /// TournamentSeats, Entries, PrizePlacesNum and PlayerPlace also appear in
        /// CONDITIONAL_TOOLTIPS with identical text. CP also appears in GENERAL with a different
        /// description, so a lookup by name without its group can return either text.
        /// </summary>
        public static readonly IDictionary<string, IDictionary<string, string>> TOURNAMENT =
            new Dictionary<string, IDictionary<string, string>>
            {
                ["Tournament setting"] = new Dictionary<string, string>
                {
                    ["TournamentSeats"] = "Tournament seats",
                    ["TournamentBuyin"] = "Buyin amount in tournament currency "
                                          + "(prize pool contribution without any fees)",
                    ["TournamentRebuy"] = "Rebuy amount in tournament currency "
                                          + "(prize pool contribution without any fees)",
                    ["TournamentAddon"] = "Addon amount in tournament currency "
                                          + "(prize pool contribution without any fees)",
                    ["TournamentBuyinConverted"] = "Buyin amount converted to {0} "
                                                   + "(prize pool contribution without any fees)",
                    ["TournamentRebuyConverted"] = "Rebuy amount converted to {0} "
                                                   + "(prize pool contribution without any fees)",
                    ["TournamentAddonConverted"] = "Buyin amount in {0} "
                                                   + "(prize pool contribution without any fees)"
                },
                ["Tournament"] = new Dictionary<string, string>
                {
                    ["Entries"] = "Number of players (entries) registered in tournament",
                    ["PrizePlacesNum"] = "Number of prize places in tournament",
                    ["AvgContribution"] = "Average player contribution in tournament currency. "
                                          + "Calculated as (TotalBuyins+TotalRebuys+TotalAddons+KOPool)/Entries",
                    ["PrizePool"] = "Prize pool amount in tournament currency (without KO pool)",
                    ["KOPool"] = "Total knockout fees paid by players in tournament currency",
                    ["TotalHouseFees"] = "Total house fees paid by players in tournament currency",
                    ["AvgContributionConverted"] = "Average player contribution converted to {0}. "
                                                   + "Calculated as "
                                                   + "(TotalBuyins+TotalRebuys+TotalAddons+KOPool)/Entries",
                    ["PrizePoolConverted"] = "Prize pool amount in {0} (without KO pool)",
                    ["KOPoolConverted"] = "Total knockout fees paid by players converted to {0}",
                    ["TotalHouseFeesConverted"] = "Total house fees paid by players converted to {0}",
                    ["TotalBountyJPFees"] = "Total bounty JP fees paid by players in tournament currency",
                    ["TotalBountyJPFeesConverted"] = "Total bounty JP fees paid by players converted to {0}",
                },
                ["Tournament player"] = new Dictionary<string, string>
                {
                    ["PlayerPlace"] = "Tournament place taken by player",
                    ["PlayerBRA"] = "Player contribution to prize pool in tournament currency. "
                                    + "Calculated as Buyin+Rebuys+Addon without any fees.",
                    ["PlayerHouseFee"] = "House fee paid by player in tournament currency "
                                         + "(incl. buyin, rebuy and addon fees)",
                    ["PlayerPrize"] = "Player's prize in tournament currency (without KO bounty)",
                    ["PlayerKOBounty"] = "Player KO bounties in tournament currency (including his/her own bounty)",
                    ["PlayerBRAConverted"] = "Player contribution to prize pool converted to {0}",
                    ["PlayerHouseFeeConverted"] = "House fee paid by player converted to {0} "
                                                  + "(incl. buyin, rebuy and addon fees)",
                    ["PlayerPrizeConverted"] = "Player's prize in {0} (without KO bounty)",
                    ["PlayerKOBountyConverted"] = "Player KO bounties in {0} (including his/her own bounty)",
                    ["CP"] = "CP amount earned by player in tournament"
                }
            };

        /// <summary>
        /// Flat map for condition fields, with no grouping level. Lookups use the default ordinal,
        /// case-sensitive comparer, so TournamentBuyIn here and TournamentBuyin in TOURNAMENT are
        /// distinct keys. Rounds, SessionTime, PlayTime, Hands and RakedHands repeat GENERAL's text
        /// word for word, so edits must be made in both places to keep them matching. The
        /// TournamentBuyIn text embeds \n breaks, including a blank line between paragraphs, and it
        /// shows that way only where the tooltip display keeps newlines.
        /// </summary>
        public static readonly IDictionary<string, string> CONDITIONAL_TOOLTIPS = new Dictionary<string, string>
        {
            ["CasinoGame"] = "Casino game",
            ["RemoteCasinoGame"] = "Remote casino game",
            ["GameCurrency"] = "Game currency",
            ["TableHighStake"] = "Table high stake",
            ["TableName"] = "Table name",
            ["TableCurrency"] = "Table currency",
            ["Rounds"] = "Number of rounds played in session",
            ["SessionTime"] = "Total duration of player session in minutes",
            ["PlayTime"] = "Cumulative duration of hands where player receive cards, in minutes",
            ["Hands"] = "Number of hands played in session",
            ["RakedHands"] = "Number of hands where rake was taken",
            ["TournamentSettingName"] = "Tournament setting name",
            ["TournamentName"] = "Tournament name",
            ["TournamentSeats"] = "Tournament seats",
            ["TournamentAttribute"] = "Tournament attributes",
            ["TournamentCurrency"] = "Tournament currency",
            ["TournamentBuyIn"] =
                "Tournament buyin amount.\n"
                + "Amounts are compared only if currencies are equal.\n\n"
                + "If 'Any currency' is specified, then the amount compared 'as is' without conversion.",
            ["Entries"] = "Number of players (entries) registered in tournament",
            ["PrizePlacesNum"] = "Number of prize places in tournament",
            ["PlayerPlace"] = "Tournament place taken by player",
        };
    }
}
