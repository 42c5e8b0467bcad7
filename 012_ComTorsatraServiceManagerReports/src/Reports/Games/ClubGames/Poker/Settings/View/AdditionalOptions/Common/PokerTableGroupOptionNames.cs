/*
 * Maps each poker table group option type to the caption shown for it; the base option view model
 * reads it in its constructor. The table is built once in the static constructor and is not
 * changed afterwards.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common
{
    public static class PokerTableGroupOptionNames
    {
        /// <summary>
        /// A type missing from this table makes GetOptionName throw, so a new option type needs an
        /// entry here or its view model constructor fails.
        /// </summary>
        private static readonly IDictionary<PokerTableGroupOptionType, string> optionNames;

        static PokerTableGroupOptionNames()
        {
            optionNames = new Dictionary<PokerTableGroupOptionType, string>
            {
                [PokerTableGroupOptionType.Ante] = "Ante",
                [PokerTableGroupOptionType.Cap] = "Cap",
                [PokerTableGroupOptionType.Straddle] = "Straddle",
                [PokerTableGroupOptionType.Restraddle] = "Straddle + Restraddle",
                [PokerTableGroupOptionType.RunItTwice] = "Run it 2/3 times",
                [PokerTableGroupOptionType.BBJ] = "BBJ",
                [PokerTableGroupOptionType.Anonymous] = "Anonymous",
                [PokerTableGroupOptionType.Password] = "Password",
                [PokerTableGroupOptionType.Disconnection] = "Disconnection protection",
                [PokerTableGroupOptionType.AllInCashout] = "All-in cashout",
                [PokerTableGroupOptionType.Flipout] = "Flipout",
                [PokerTableGroupOptionType.AllInOrFold] = "All-in or Fold",
                [PokerTableGroupOptionType.BombPot] = "Bomb pot",
            };
        }

        /// <summary>
        /// Throws TorsatraException for an unmapped type instead of returning null or an empty
        /// caption.
        /// </summary>
        public static string GetOptionName(PokerTableGroupOptionType pokerTableGroupOptionType)
        {
            if(!optionNames.ContainsKey(pokerTableGroupOptionType))
            {
                throw new TorsatraException($"Cant find option name for type: {pokerTableGroupOptionType.ToString()}");
            }

            // Example: Cap returns "Cap" and Restraddle returns "Straddle + Restraddle"; the key
            // is known to exist at this point, so the indexer cannot fail.
            return optionNames[pokerTableGroupOptionType];
        }
    }
}
