/*
 * Keeps two casino game math GUI values, empty and fighting kings, as BLBaseGUID values built from
 * two ints passed to the constructor in that order.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
  public class BLCasinoGameMathGui
  {
    private readonly BLBaseGUID empty;
    private readonly BLBaseGUID fightingKings;

    public BLCasinoGameMathGui(int empty, int fightingKings)
    {
      this.empty = new BLBaseGUID(0, empty);
      this.fightingKings = new BLBaseGUID(0, fightingKings);
    }

    public BLBaseGUID Empty { get { return empty; } }
    public BLBaseGUID FightingKings { get { return fightingKings; } }
  }
}
