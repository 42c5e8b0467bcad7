/*
 * Registers a string formatter that renders a BuyInAndCap as report text: the buy-in range when
 * both of its ends have values, then the cap when it is non-zero, separated by a space.
 */
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    class BuyInAndCapPropertyDescriptor : ReportPropertyDescriptor<BuyInAndCap>
    {
        public BuyInAndCapPropertyDescriptor()
        {
            HasValueFormatter<string>(Format);
        }

        /// <summary>
        /// Example: a range with both ends set and Cap 1500 gives the range text followed by " Cap:
        /// " and 1500 in the culture's n format; an open range with zero cap gives an empty string.
        /// </summary>
        private static string Format(BuyInAndCap buyInAndCap)
        {
            var builder = new StringBuilder();

            var buyIn = buyInAndCap.BuyIn;

            if (buyIn.From.HasValue && buyIn.To.HasValue)
                builder.Append(buyIn);

            if (buyInAndCap.Cap != decimal.Zero)
            {
                if (builder.Length > 0)
                    builder.Append(" ");
                builder.Append($"Cap: {buyInAndCap.Cap:n}");
            }

            return builder.ToString();
        }
    }
}
