using Com.Torsatra.ServiceManager.General;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services
{
    /// <summary>
    /// Maps each option type to its display text. Every WindfallOptionType value that can reach the
    /// screen needs an entry here.
    /// </summary>
    public static class WindfallOptionNames
    {
        static readonly IDictionary<WindfallOptionType, string> optionNames;

        static WindfallOptionNames()
        {
            optionNames = new Dictionary<WindfallOptionType, string>();
            optionNames[WindfallOptionType.Dealmaking] = "Deal making";
            optionNames[WindfallOptionType.RecentWinners] = "Recent winners";
            optionNames[WindfallOptionType.TournamentJackpot] = "Tournament jackpot";
            optionNames[WindfallOptionType.Flipout] = "Flipout";
            optionNames[WindfallOptionType.AllInOrFold] = "All-in or Fold";
            optionNames[WindfallOptionType.BountyJackpot] = "Bounty jackpot";
            optionNames[WindfallOptionType.BombPot] = "Bomb pot";
        }

        public static string GetOptionName(WindfallOptionType windfallOptionType)
        {
            // A type without an entry throws TorsatraException instead of returning a blank name.
            // Adding an enum value without adding its name therefore fails the first time that
            // option is displayed.
            if (!optionNames.ContainsKey(windfallOptionType))
            {
                throw new TorsatraException("Cant find option name for type: " + windfallOptionType.ToString());
            }
            return optionNames[windfallOptionType];
        }
    }
}
