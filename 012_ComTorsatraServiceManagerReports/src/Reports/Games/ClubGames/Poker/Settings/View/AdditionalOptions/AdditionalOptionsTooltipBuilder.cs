/*
 * Turns a set of game type IDs into one readable sentence of game names. Each ID is looked up in
 * the dictionary given at construction, and IDs with no entry are dropped. Every name gets a "
 * NL/PL" suffix, and names are joined with commas, with " and " before the last one.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions
{
    internal class AdditionalOptionsTooltipBuilder
    {
        private readonly IDictionary<BLBaseGUID, string> gameTypesDictionary;

        public AdditionalOptionsTooltipBuilder(IDictionary<BLBaseGUID, string> gameTypesDictionary)
        {
            this.gameTypesDictionary = gameTypesDictionary;
        }

        /// <summary>
        /// Example: names A, B, C give "A NL/PL, B NL/PL and C NL/PL". One name gives just "A
        /// NL/PL", and no names give an empty string.
        /// </summary>
        public string GetFormattedAllowedGames(ICollection<BLBaseGUID> allowedGameTypes)
        {
            List<string> allowedGameNames = GetAllowedGameNames(allowedGameTypes);
            string allowedGames = string.Empty;
            foreach (string allowedGame in allowedGameNames)
            {
                // The loop never runs on an empty list, so First() and Last() are only called when
                // the list has at least one item.
                if (!allowedGameNames.First().Equals(allowedGame))
                {
                    allowedGames += allowedGameNames.Last().Equals(allowedGame) ? " and " : ", ";
                }

                allowedGames += $"{allowedGame} NL/PL";
            }
            return allowedGames;
        }

        private List<string> GetAllowedGameNames(ICollection<BLBaseGUID> allowedGameTypes)
        {
            // Order follows the enumeration order of the input collection. IDs missing from the
            // dictionary are filtered out instead of throwing.
            return allowedGameTypes.Where(gameTypeId => gameTypesDictionary.ContainsKey(gameTypeId)).Select(gameTypeId => gameTypesDictionary[gameTypeId]).ToList();
        }
    }
}
