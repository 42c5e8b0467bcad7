/*
 * Holds a percent-of-deposit bonus setting: a deposit percent, its type and a per-currency cap on
 * the bonus. It can start empty for a server, be built from a transport object, or be copied
 * through Clone. CreateBonusSettingTransport turns it back into the transport form. Equality adds
 * these three fields to the base comparison.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PercentOfDeposit
{
  internal class BLPercentOfDepositBonusSetting : BLBaseBonusSetting
  {
    public BLPercentOfDepositBonusSetting(IServer server)
      : base(SessionDataCache.Instance[server].Constants.BonusSettingTypes.PercentOfDeposit)
    {
      DepositMaxBonus = new List<CurrencyMoney>();
    }

    public BLPercentOfDepositBonusSetting(TPercentOfDepositBonusSetting bonusSetting, IServer server)
      : base(bonusSetting)
    {
      DepositPercent = TLConverter.GetDecimalNullable(bonusSetting.depositPercent);
      DepositPercentType = TLConverterBase.GetBaseGUID(bonusSetting.depositPercentType);
      // A null transport array becomes an empty list, so DepositMaxBonus is never null after this
      // constructor.
      DepositMaxBonus = bonusSetting.depositMaxBonus?.Select(tCurrencyMoney => new CurrencyMoney(tCurrencyMoney)).ToList() ?? new List<CurrencyMoney>();
    }

    private BLPercentOfDepositBonusSetting(BLPercentOfDepositBonusSetting other)
      : base(other)
    {
      DepositPercent = other.DepositPercent;
      DepositPercentType = new BLBaseGUID(other.DepositPercentType);
      // The GUID and each cap entry are copied into new instances, so edits to a clone's cap
      // entries don't reach the source setting.
      DepositMaxBonus = other.DepositMaxBonus.Select(item => new CurrencyMoney(item.Value, item.CurrencyCode)).ToList();
    }

    public decimal? DepositPercent { get; set; }
    public BLBaseGUID DepositPercentType { get; set; }
    public IReadOnlyList<CurrencyMoney> DepositMaxBonus { get; set; }
    protected override TAbstractBonusSetting CreateBonusSettingTransport()
    {
      return new TPercentOfDepositBonusSetting
      {
        depositPercent = TLConverter.PrepareDecimal(DepositPercent),
        depositPercentType = TLConverter.PrepareGuid(DepositPercentType),
        depositMaxBonus = TLConverter.PrepareCurrencyMoneysArray(DepositMaxBonus),
      };
    }

    public override BLBaseBonusSetting Clone()
    {
      return new BLPercentOfDepositBonusSetting(this);
    }

    private bool Equals(BLPercentOfDepositBonusSetting other)
    {
      // Both lists count as equal when they are the same reference or both null, or when both are
      // non-null and match element by element in order. For example, two separate lists that each
      // hold one cap of 10 USD go to SequenceEqual.
      return base.Equals(other)
             && DepositPercent == other.DepositPercent 
             && Equals(DepositPercentType, other.DepositPercentType) 
             && (Equals(DepositMaxBonus, other.DepositMaxBonus)
                 || (DepositMaxBonus != null && other.DepositMaxBonus != null && DepositMaxBonus.SequenceEqual(other.DepositMaxBonus)));
    }

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj)) return false;
      if (ReferenceEquals(this, obj)) return true;
      // The exact runtime type must match, so a derived setting never equals one of this type.
      if (obj.GetType() != GetType()) return false;
      return Equals((BLPercentOfDepositBonusSetting) obj);
    }

    public override int GetHashCode()
    {
      // The hash comes only from the base fields, which Equals also requires to match, so equal
      // settings get equal hashes.
      return base.GetHashCode();
    }
  }
}
