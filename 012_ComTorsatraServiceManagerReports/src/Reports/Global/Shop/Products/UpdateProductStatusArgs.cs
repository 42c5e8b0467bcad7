/*
 * Immutable request pairing a collection of product ids with the one status they should all
 * receive; it keeps the caller's collection reference as given.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products {
  internal class UpdateProductStatusArgs {
    public UpdateProductStatusArgs(IReadOnlyCollection<BLBaseGUID> ids, ProductStatus status) {
      Ids = ids;
      Status = status;
    }

    public IReadOnlyCollection<BLBaseGUID> Ids { get; }
    public ProductStatus Status { get; }
  }
}
