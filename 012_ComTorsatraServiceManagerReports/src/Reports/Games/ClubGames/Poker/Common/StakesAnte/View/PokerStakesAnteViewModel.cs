/*
 * Holds the editable high stake, low stake and ante for a WPF form, and validates the stake pair.
 * Each stake must be nonzero, and the low stake may not exceed the high stake. Editing either
 * stake re-runs validation for the other one, so the ordering error appears or clears whichever
 * field the user changes.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte.View
{
  internal class PokerStakesAnteViewModel : BaseValidateViewModel
  {
    private decimal highStake;
    private decimal lowStake;
    private decimal ante;

    public decimal HighStake
    {
      get
      {
        return this.highStake;
      }
      set
      {
        // When SetPropertyValue reports no change, the cross-check on the other stake is skipped.
        if (!this.SetPropertyValue<decimal>(ref this.highStake, value, nameof (HighStake)))
          return;
        // The ordering rule lives under LowStake, so it is re-checked here: with low 5 and high
        // 10, setting high to 3 flags LowStake.
        this.Validate("LowStake");
      }
    }

    public decimal LowStake
    {
      get
      {
        return this.lowStake;
      }
      set
      {
        if (!this.SetPropertyValue<decimal>(ref this.lowStake, value, nameof (LowStake)))
          return;
        this.Validate("HighStake");
      }
    }

    public decimal Ante
    {
      get
      {
        return this.ante;
      }
      set
      {
        // Ante has no validation rule, so any value is accepted.
        this.SetPropertyValue<decimal>(ref this.ante, value, nameof (Ante));
      }
    }

    protected override IEnumerable<ValidationError> ValidateProperty(
      string propertyName)
    {
      if (propertyName == nameof (LowStake))
      {
        if (this.LowStake == Decimal.Zero)
          yield return new ValidationError("Low Stake" + Resources.CANT_BE_EMPTY);
        // This check can fire together with the empty check. Equal stakes, such as 10 and 10,
        // pass.
        if (this.HighStake < this.LowStake)
          yield return new ValidationError(Resources.LOW_STAKE_MUST_BE_LESS_HIGH_STAKE);
      }
      if (propertyName == nameof (HighStake) && this.HighStake == Decimal.Zero)
        yield return new ValidationError("High Stake" + Resources.CANT_BE_EMPTY);
    }
  }
}
