/*
 * Formats Net money columns: a positive amount is shown with a plus sign, rows with too few games
 * get the warning text and gray, and other rows take their colour from MoneySingColorFormatter.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.Descriptors
{
    class NetPropertyDescriptor : GamesNumberPropertyDescriptor<Money>
    {
        public NetPropertyDescriptor()
        {
            HasValueFormatter<string>(FormatNet);

            HasValueDescriptionFormatter(
                FormatGameNumberValueDescription);

            HasColorFormatter(FormatColor);
        }

        private static string FormatNet(Money net, TournamentOpponentStatisticsReport context)
        {
            string netStr = net.ToString(context.ServerFormatProvider);
            // Only strictly positive amounts gain the plus sign; zero and negative amounts keep
            // the provider's text unchanged.
            if (net > Money.ZERO)
            {
                return $"+{netStr}";
            }

            return netStr;
        }

        /// <summary>
        /// The gray colour for too few games wins because ?? falls through to the sign colour only
        /// when FormatGameColor returns null.
        /// </summary>
        private static Color? FormatColor(Money net, TournamentOpponentStatisticsReport context) =>
            FormatGameColor(context) ??
            MoneySingColorFormatter.Format(net);
    }
}
