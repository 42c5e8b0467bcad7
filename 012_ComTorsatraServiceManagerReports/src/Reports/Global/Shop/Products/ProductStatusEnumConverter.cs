/*
 * Pairs Active and Disabled with the status GUIDs from the given ProductStatusIds. ProductReport
 * uses this table to turn a transport status into the enum. No other status is listed.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products
{
    public class ProductStatusEnumConverter : GuidEnumConverter<ProductStatus>
    {
        public ProductStatusEnumConverter(ProductStatusIds productStatusIds) : base(
            new Dictionary<ProductStatus, BLBaseGUID>
            {
                { ProductStatus.Active, productStatusIds.Active },
                { ProductStatus.Disabled, productStatusIds.Disabled },
            })
        {
        }
    }
}
