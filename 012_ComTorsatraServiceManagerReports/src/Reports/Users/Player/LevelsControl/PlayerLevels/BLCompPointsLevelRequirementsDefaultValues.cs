/*
 * Keeps a requirements object's obtain amount, maintain amount and period as they stood when it
 * was built. Later property assignments on that object leave these unchanged, which
 * CompPointsLevel.IsChanged relies on.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
  internal class BLCompPointsLevelRequirementsDefaultValues
  {
    public BLCompPointsLevelRequirementsDefaultValues(BLCompPointsLevelRequirements requirements)
    {
      MaintainCompPoints = requirements.MaintainCompPoints;
      ObtainCompPoints = requirements.ObtainCompPoints;
      Period = requirements.Period;
    }

    public DatePeriod Period { get; }

    public Money MaintainCompPoints { get; }

    public Money ObtainCompPoints { get; }
  }
}
