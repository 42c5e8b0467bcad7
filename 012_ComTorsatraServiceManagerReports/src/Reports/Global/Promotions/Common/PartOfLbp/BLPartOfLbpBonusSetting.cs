/*
 * Bonus setting for an amount tied to LBP, built on the base amount setting. The transport's
 * lbpRate and amountType are read into Amount and AmountType. CreateBonusSettingTransport converts
 * them back into the same fields, and Clone copies the object through the private constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp
{
	internal class BLPartOfLbpBonusSetting : BLBaseAmountBonusSetting
	{
		public BLPartOfLbpBonusSetting(BLBaseGUID flatAmountProportionalToLbp)
			: base(flatAmountProportionalToLbp)
		{ }

		public BLPartOfLbpBonusSetting(TPartOfLbpBonusSetting bonusSetting, IServer server)
			: base(bonusSetting)
		{
			// A missing lbpRate becomes a null Amount because the nullable money converter is
			// used.
			Amount = TLConverter.GetMoneyNullable(bonusSetting.lbpRate);
			AmountType = TLConverterBase.GetBaseGUID(bonusSetting.amountType);
		}

		/// <summary>
		/// Adds no fields of its own, so the base copy covers Amount and AmountType.
		/// </summary>
		private BLPartOfLbpBonusSetting(BLPartOfLbpBonusSetting other)
			: base(other)
		{ }

		protected override TAbstractBonusSetting CreateBonusSettingTransport()
		{
			return new TPartOfLbpBonusSetting
			{
				lbpRate = TLConverter.PrepareMoney(Amount),
				amountType = TLConverter.PrepareGuid(AmountType)
			};
		}

		public override BLBaseBonusSetting Clone()
		{
			return new BLPartOfLbpBonusSetting(this);
		}
	}
}
