/*
 * Pairs a wallet with its threshold multipliers. The constructor copies the given list with
 * ToList, so later changes to the caller's list leave this object unchanged.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers
{

  internal class PointsMultipliers {

    readonly List<ThresholdMultiplier> multipliers;

    public PointsMultipliers(BLBaseGUID wallet, IReadOnlyList<ThresholdMultiplier> multipliers) {
      Wallet = wallet;
      this.multipliers = multipliers.ToList();
    }

    public IReadOnlyList<ThresholdMultiplier> Multipliers => multipliers;

    public BLBaseGUID Wallet { get; }

  }

} // PromoBackOffice/Reports/Reports/Contests/Settings/Multipliers/PointsMultipliers.cs
