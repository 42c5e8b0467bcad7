/*
 * Wraps the server's transaction history filter items into two read-only lists of groups, one for
 * game operations and one for other operations. Each group is converted by
 * BLTransactionHistoryGroup.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.DetailedTransactionHistory
{
  public class BLTransactionHistoryFilterItems
  {
    public BLTransactionHistoryFilterItems(TTransactionHistoryFilterItems items)
    {
      GameGroups = Convert(items.gameGroups);
      NonGameGroups = Convert(items.nonGameGroups);
    }

    private static IReadOnlyList<BLTransactionHistoryGroup> Convert(TTransactionHistoryGroup[] tTransactionHistoryGroups)
    {
      // A null or empty transport array becomes null, not an empty list.
      // OperationTypesTreeMultiSelector checks for null to leave out that branch of its tree.
      if (tTransactionHistoryGroups == null || !tTransactionHistoryGroups.Any())
      {
        return null;
      }

      return tTransactionHistoryGroups.Select(item => new BLTransactionHistoryGroup(item)).ToList();
    }

    public IReadOnlyList<BLTransactionHistoryGroup> GameGroups { get; }
    public IReadOnlyList<BLTransactionHistoryGroup> NonGameGroups { get;  }
  }
}
