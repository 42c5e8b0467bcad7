/*
 * Holds two BLBaseGUID values, Points and Rounds, built from the two integers given to the
 * constructor with 0 as the first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLRummyTypes
    {
        private readonly BLBaseGUID points;
        private readonly BLBaseGUID rounds;

        /// <summary>
        /// Takes both integers as given, with no range check in this constructor.
        /// </summary>
        public BLRummyTypes(int points, int rounds)
        {
            this.points = new BLBaseGUID(0, points);
            this.rounds = new BLBaseGUID(0, rounds);
        }

        public BLBaseGUID Points
        {
            get { return points; }
        }

        public BLBaseGUID Rounds
        {
            get { return rounds; }
        }
    }
}
