/*
 * Holds the no-limit, pot-limit and limit game-type values as BLBaseGUID instances in readonly
 * fields, built from plain ints instead of a transport object.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLPokerGameTypes
	{
		private readonly BLBaseGUID limit;
		private readonly BLBaseGUID noLimit;
		private readonly BLBaseGUID potLimit;

		/// <summary>
		/// Callers must pass the ints in the order noLimit, potLimit, limit. All three are int, so
		/// a swapped call still compiles and silently mixes up the properties.
		/// </summary>
		public BLPokerGameTypes(int noLimit, int potLimit, int limit)
		{
			this.noLimit = new BizLogic.BLBaseGUID(0, noLimit);
			this.limit = new BLBaseGUID(0, limit);
			this.potLimit = new BLBaseGUID(0, potLimit);
		}

		public BLBaseGUID Limit { get { return limit; } }
		public BLBaseGUID NoLimit { get { return noLimit; } }
		public BLBaseGUID PotLimit { get { return potLimit; } }
        }
}
