/*
 * Picks the payout percentages a game may offer from its option flags. One new-math option gives a
 * fixed two-entry list and another gives a fixed three-entry list. Otherwise a run of consecutive
 * whole percentages is built, shorter when the limited option is set.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    static class GameMachinePayoutPercentsHelper
    {
        public static double[] GetPayoutPercents(BLBaseGame game, BLGamesConfigOptions gamesConfigOptions)
        {
            bool sphNewMath  = game.Options.Contains(gamesConfigOptions.SphNewMath);
            bool sphNewMath2 = game.Options.Contains(gamesConfigOptions.SphNewMath2);
            bool sphLimited = game.Options.Contains(gamesConfigOptions.SphLimited);

            // When both new-math options are present, this first branch wins.
            if (sphNewMath)
            {
                return new[] { 83d, 87d };
            }
            else if (sphNewMath2)
            {
                return new[] { 80d, 83d, 87d };
            }

            return GetPayoutPercents(sphLimited);
        }

        private static double[] GetPayoutPercents(bool sphLimited)
        {
            // Limited games get 78 through 88 (11 values); others get 74 through 88 (15 values).
            int count = sphLimited ? 11 : 15;
            int start = sphLimited ? 78 : 74;
            var percents = new double[count];

            for (int i = 0; i < count; i++)
            {
                percents[i] = start + i;
            }

            return percents;
        }
    }
}
