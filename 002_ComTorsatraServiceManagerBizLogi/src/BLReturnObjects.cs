/*
 * Turns a transport TReturnObjects into a read-only business object. The object lists are kept as
 * given, the query id becomes a short GUID string, logic errors become BLLogicError items, and
 * progress is taken out of its wrapper. All values are set once in the constructor.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    public class BLReturnObjects : BLBase
    {
        public BLReturnObjects(TReturnObjects returnObjects, IServer server)
            : base(returnObjects, server)
        {
            ChangedObjectList = returnObjects.changedObjectList;
            ObjectList = returnObjects.objectList;
            // A null queryId gives a null QueryId rather than a call on a null reference.
            QueryId = TLConverterBase.GetBaseGUID(returnObjects.queryId)?.ToShortString();
            ResultCount = returnObjects.resultCount;
            // Missing logic errors give an empty list, so callers can enumerate LogicErrors
            // without a null check.
            LogicErrors = returnObjects.logicErrors?
                              .Select(logicError => new BLLogicError(logicError))
                              .ToList()
                  ?? new List<BLLogicError>();
            // A null progress wrapper leaves Progress null.
            Progress = returnObjects.progress?.value;
        }
        
        public object[] ChangedObjectList { get; }

        public object[] ObjectList { get; }

        public string QueryId { get; }

        public long ResultCount { get; }

        public IReadOnlyList<BLLogicError> LogicErrors { get; }
        
        public double? Progress { get; }
    }
}
