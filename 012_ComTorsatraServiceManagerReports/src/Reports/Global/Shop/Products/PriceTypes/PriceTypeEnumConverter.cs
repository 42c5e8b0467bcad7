/*
 * Builds a GuidEnumConverter whose table pairs each of the three PriceType values (Dia, AppStore,
 * PlayStore) with its id from the PriceTypeIds passed in. Price types can then be converted
 * between enum and server GUID.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes {
  public class PriceTypeEnumConverter : GuidEnumConverter<PriceType> {
    public PriceTypeEnumConverter(PriceTypeIds priceTypeIds)
      : base(new Dictionary<PriceType, BLBaseGUID> {
        {PriceType.Dia, priceTypeIds.Dia},
        {PriceType.AppStore, priceTypeIds.AppStore},
        {PriceType.PlayStore, priceTypeIds.PlayStore}
      }) { }
  }
}
