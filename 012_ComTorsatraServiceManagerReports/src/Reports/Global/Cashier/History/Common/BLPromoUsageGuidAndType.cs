using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	/// <summary>
	/// A promotion usage that a cashier operation took part in: the usage id and its promo type's
	/// name.
	/// </summary>
	internal class BLPromoUsageGuidAndType
	{
		public BLPromoUsageGuidAndType(TPromoUsageGuidAndType transport, IServer server)
		{
			Guid = transport.guid.GetBaseGUID();
			PromoType = TLConverter.GetDictionaryValueByKey(DictionariesEnum.DYID_PROMO_TYPE, transport.promoType, server);
		}

		public BLBaseGUID Guid { get; }

		public string PromoType { get; }

		/// <summary>
		/// For example "Deposit bonus 1A2B3C".
		/// </summary>
		public override string ToString()
		{
			return PromoType + " " + BLHelper.GuidToShortString(Guid);
		}
	}
}
