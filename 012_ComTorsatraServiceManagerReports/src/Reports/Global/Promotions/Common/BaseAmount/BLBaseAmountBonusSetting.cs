/*
 * Extends a bonus setting with an optional money amount and an amount-type identifier. It adds a
 * copy constructor and value equality on top of the base class.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount
{
  internal abstract class BLBaseAmountBonusSetting : BLBaseBonusSetting
  {
    protected BLBaseAmountBonusSetting(BLBaseGUID bonusType)
      : base(bonusType)
    {}

    /// <summary>
    /// The copy constructor takes Amount from the other setting. It builds AmountType through the
    /// BLBaseGUID constructor instead of reusing the other instance's reference.
    /// </summary>
    protected BLBaseAmountBonusSetting(BLBaseAmountBonusSetting other)
      : base(other)
    {
      Amount = other.Amount;
      AmountType = new BLBaseGUID(other.AmountType);
    }

    protected BLBaseAmountBonusSetting(TAbstractBonusSetting bonusSetting)
      : base(bonusSetting)
    {}

    public Money? Amount { get; set; }

    public BLBaseGUID AmountType { get; set; }

    #region Equality members

    /// <summary>
    /// Equal only when the base parts match and Amount matches. Amount is compared with nullable
    /// equality, so two missing amounts count as equal. AmountType is compared with static
    /// object.Equals, which also treats two nulls as equal.
    /// </summary>
    private bool Equals(BLBaseAmountBonusSetting other)
    {
      return base.Equals(other) && Amount.Equals(other.Amount) && Equals(AmountType, other.AmountType);
    }

    /// <inheritdoc />
    public override bool Equals(object obj)
    {
      if (obj is null)
      {
        return false;
      }

      if (ReferenceEquals(this, obj))
      {
        return true;
      }

      // The runtime types must match exactly, so two different subclasses never compare equal even
      // when every field matches.
      if (obj.GetType() != GetType())
      {
        return false;
      }

      return Equals((BLBaseAmountBonusSetting)obj);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    #endregion
  }
}
