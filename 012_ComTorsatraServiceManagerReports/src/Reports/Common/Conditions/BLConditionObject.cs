/*
 * Business-side copies of a transport condition object and its operations. The constructor copies
 * id, title and type, wraps each TConditionOperation, and converts the access area GUIDs.
 * CheckAccessArea and CheckOperationAllow then answer which areas and operation ids the condition
 * permits.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;

public class BLConditionObject
{
    #region Fields

    private readonly ICollection<BLBaseGUID> accessAreas;
    #endregion

    #region Constructors

    public BLConditionObject(TConditionObject tConditionObject)
    {
        Id = tConditionObject.id;
        Title = tConditionObject.title;
        Type = tConditionObject.type;
        Operations = new List<BLConditionOperation>();

        foreach (TConditionOperation operation in tConditionObject.operations)
            Operations.Add(new BLConditionOperation(operation));

        accessAreas = TLConverterBase.GetGUIDsList(tConditionObject.accessAreas);
    }
    #endregion

    #region Properties

    public string Id { get; }

    public string Title { get; }

    public int Type { get; }

    /// <summary>
    /// ConditionFilterColumn.GetDefaultOperation uses this operation as the default clause.
    /// </summary>
    public BLConditionOperation FirstOperation => Operations.GetFirstElement();

    public List<BLConditionOperation> Operations { get; }
    #endregion

    #region Methods

    public bool CheckAccessArea(BLBaseGUID accessArea)
    {
        // An empty access area list means no restriction, so every area passes.
        return accessAreas.IsEmpty() || accessAreas.Contains(accessArea);
    }

    public bool CheckOperationAllow(string operationId)
    {
        // Matches by exact string id. ConditionFilterColumn.IsValidClause relies on this to accept
        // only clauses whose mapped id appears in Operations.
        return Operations.Any(operation => operation.Id == operationId);
    }
    #endregion
}

public class BLConditionOperation
{
    #region Constructors

    public BLConditionOperation(TConditionOperation operation)
    {
        Id = operation.id;
    }
    #endregion

    #region Properties

    public string Id { get; }
    #endregion
}
