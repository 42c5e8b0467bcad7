/*
 * Turns a space-separated card string such as "Ah Kd" into markup in which each two-character card
 * shows its rank and a suit symbol inside a color tag chosen by suit. Line endings are normalized
 * first. The string is then split on spaces, each token is formatted, and the results are joined
 * with a space or with nothing, depending on the separated flag.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    class PokerCardsFormatter : StringValuePropertyFormatter<string>
    {
        private const char Spades = 's';
        private const char Clubs = 'c';
        private const char Hearts = 'h';
        private const char Diams = 'd';

        /// <summary>
        /// Every entry here must have a case in both GetSuit and GetSuitColor.
        /// </summary>
        public static readonly char[] Suits = {Spades, Clubs, Hearts, Diams};

        private readonly bool separated;

        public PokerCardsFormatter(bool separated = true)
        {
            this.separated = separated;
        }

        public override string Format(string cards, BLReportBase context) => Format(cards);

        public string Format(string cards)
        {
            cards = StringUtils.ReplaceEndsOfLines(cards);
            // Empty tokens from doubled spaces become null, which string.Join writes as empty, so
            // they vanish when not separated but leave extra spaces when separated.
            var cardsArray = cards
                .Split(' ')
                .Select(FormatCards)
                .ToList();
            return string.Join(separated ? " " : string.Empty, cardsArray);
        }

        private static string FormatCards(string cards)
        {
            if (string.IsNullOrWhiteSpace(cards))
                return null;

            // Any non-blank token that isn't exactly two characters throws, e.g. "10h", so each
            // rank must be a single character.
            if (cards.Length != 2)
                throw new TorsatraException("cards length must be equals 2");

            var suit = cards[1];

            var card = cards[0].ToString() + GetSuit(suit);

            // Example: "Kh" gives <color=#E10907>K♥</color>.
            return $"<color={GetSuitColor(suit)}>{card}</color>";
        }

        private static string GetSuitColor(char suit)
        {
            switch (suit)
            {
                case Spades:
                    return "#000000";
                case Clubs:
                    return "#0C800C";
                case Hearts:
                    return "#E10907";
                case Diams:
                    return "#1E46F2";
                default:
                    // Unknown suit letters, including upper-case ones such as 'H', throw here and
                    // also in GetSuit.
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static char GetSuit(char suit)
        {
            switch (suit)
            {
                case Spades:
                    return '♠';
                case Clubs:
                    return '♣';
                case Hearts:
                    return '♥';
                case Diams:
                    return '♦';
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
