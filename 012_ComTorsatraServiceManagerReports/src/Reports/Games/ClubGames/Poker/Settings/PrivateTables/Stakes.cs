/*
 * Holds one stake in one of two forms, an ante alone or a low/high pair; whichever constructor
 * runs leaves the other form's properties unset.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PrivateTables
{
    internal class Stakes
    {
        public Stakes(Chips ante)
        {
            Ante = ante;
        }

        public Stakes(Chips lowStake, Chips highStake)
        {
            LowStake = lowStake;
            HighStake = highStake;
        }

        public Chips LowStake { get; }
        public Chips HighStake { get; }
        public Chips Ante { get; }

        /// <summary>
        /// Sort key for the stakes descriptor; meaningful only for the low/high form.
        /// </summary>
        public decimal LowStakeValue => LowStake.Value;
    }
}
