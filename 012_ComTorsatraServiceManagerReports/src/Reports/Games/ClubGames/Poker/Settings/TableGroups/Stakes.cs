/*
 * Holds the low and high stakes of a table as decimals and formats them as a low/high pair. For
 * example, 1500 and 3000 become 1,500/3,000 under a culture that groups digits with commas.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    class Stakes
    {
        readonly decimal lowStake;
        readonly decimal highStake;

        public Stakes(TStakes stakes)
        {
            highStake = TLConverter.GetDecimal(stakes.highStake);
            lowStake = TLConverter.GetDecimal(stakes.lowStake);
        }

        public decimal LowStakeValue => lowStake;

        public string GetDetailsText(IFormatProvider formatProvider)
        {
            return GetChipsDetailsText(lowStake, formatProvider) + "/" + GetChipsDetailsText(highStake, formatProvider);
        }

        public string GetChipsDetailsText(decimal chips, IFormatProvider formatProvider)
        {
            // Keeps up to four decimal places and drops trailing zeros.
            return chips.ToString("0,0.####", formatProvider);
        }
    }
}
