/*
 * Converts one transport operation group into a named, read-only collection of operation type ids,
 * each turned into a BLBaseGUID by TLConverterBase.GetBaseGUID.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.DetailedTransactionHistory
{
    public class BLTransactionHistoryGroup
    {
        public BLTransactionHistoryGroup(TTransactionHistoryGroup transactionOperationGroup)
        {
            Name = transactionOperationGroup.name;
            // Select runs on operationTypes directly, so a null array from the transport throws
            // here. The ids are copied into a list and wrapped read-only.
            OperationTypes = transactionOperationGroup.operationTypes.Select(TLConverterBase.GetBaseGUID).ToList().AsReadOnly();
        }
        
        public string Name { get; }
        public IReadOnlyCollection<BLBaseGUID> OperationTypes { get; }
    }
}
