/*
 * Builds a GuidEnumConverter whose table pairs ProductType.Clc and ProductType.Dia with their ids
 * from the given ProductTypeIds, so product types convert between enum and server GUID.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes {
  public class ProductTypeEnumConverter : GuidEnumConverter<ProductType> {
    public ProductTypeEnumConverter(ProductTypeIds productTypeIds)
      : base(new Dictionary<ProductType, BLBaseGUID> {
        {ProductType.Clc, productTypeIds.Clc},
        {ProductType.Dia, productTypeIds.Dia}
      }) { }
  }
}
