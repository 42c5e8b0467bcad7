/*
 * Supplies display captions for poker hand combinations, from Jacks or Better up to the royal
 * hand. Every report showing a combination uses these exact strings.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
    public static class CombinationConsts
    {
        /// <summary>
        /// Shown text comes straight from these values, so a change here changes every label built
        /// from them.
        /// </summary>
        public const string JACKS_OR_BETTER = "Jacks or Better";
        public const string TWO_PAIRS = "Two Pairs";
        public const string THREE_OF_KIND = "Three of Kind";
        public const string STRAIGHT = "Straight";
        public const string FLUSH = "Flush";
        public const string FULL_HOUSE = "Full House";
        public const string FOUR_OF_A_KIND = "Four of a Kind";
        public const string STRAIGHT_FLUSH = "Straight Flush";
        public const string FIVE_OF_A_KIND = "Five of a Kind";
        public const string ROYAL_FLASH = "Royal Flash";
    }
}
