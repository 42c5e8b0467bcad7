/*
 * Holds one editable level: its id, priority, kind flags, requirements, expirations, benefits,
 * image and localized names. The constructor records the starting requirement values, so IsChanged
 * can later tell whether the obtain amount, the maintain amount or the period was edited.
 * SetLevelNames replaces the name list in place.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
  internal class CompPointsLevel : Entity
  {
    private readonly List<CompPointsLevelName> levelNames;

    public CompPointsLevel(BLBaseGUID id, bool isDefault, bool manual, int priority,
      BLCompPointsLevelRequirements requirements, BLCompPointsLevelExpirations expirations,
      BLCompPointsLevelBenefits benefits, IReadOnlyList<CompPointsLevelName> levelNames)
    {
      Id = id;
      IsDefault = isDefault;
      Priority = priority;

      Manual = manual;

      Requirements = requirements;
      // Default values exist only when requirements do, and IsChanged checks for null requirements
      // before it reads either.
      if (requirements != null)
      {
        DefaultRequirements = new BLCompPointsLevelRequirementsDefaultValues(requirements);
      }

      Expirations = expirations;
      Benefits = benefits;

      this.levelNames = new List<CompPointsLevelName>();
      SetLevelNames(levelNames);
    }

    public void SetLevelNames(IReadOnlyList<CompPointsLevelName> levelNames)
    {
      // A null list throws, while an empty list clears every name.
      if (levelNames == null)
        throw new ArgumentNullException("levelNames");

      this.levelNames.Clear();
      this.levelNames.AddRange(levelNames);
    }

    /// <summary>
    /// Returns a read-only view over the same list, so later SetLevelNames calls show through it.
    /// </summary>
    public IReadOnlyList<CompPointsLevelName> CompPointsLevelNames => levelNames.AsReadOnly();

    public byte[] Image { get; set; }

    public string ImageUrl { get; set; }

    public int Priority { get; }

    public bool IsDefault { get; }

    public bool Manual { get; }

    public bool IsRegular => !Manual && !IsDefault;

    public BLCompPointsLevelRequirements Requirements { get; }
    public BLCompPointsLevelRequirementsDefaultValues DefaultRequirements { get; }

    public BLCompPointsLevelExpirations Expirations { get; }

    public BLCompPointsLevelBenefits Benefits { get; }


    /// <summary>
    /// Default levels and levels without requirements always report false. Otherwise, any
    /// difference from the recorded defaults in the maintain amount, the obtain amount or the
    /// period returns true.
    /// </summary>
    public bool IsChanged()
    {
      if (IsDefault || Requirements is null)
      {
        return false;
      }

      var isMaintainCompPointsChanged = DefaultRequirements.MaintainCompPoints != Requirements.MaintainCompPoints;
      var isObtainCompPointsChanged = DefaultRequirements.ObtainCompPoints != Requirements.ObtainCompPoints;
      var isObtainPeriodChanged = !DefaultRequirements.Period.Equals(Requirements.Period);

      return isMaintainCompPointsChanged || isObtainCompPointsChanged || isObtainPeriodChanged;
    }
  }
}
