/*
 * Reads a payout structure entity from its transport: the structure type goes through GetGuid and
 * the editable flag is copied, while the base class takes the remaining fields.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    internal class BLPayoutStructureItem : BLStatusEntityItem
    {
        #region Constructors and Destructor

        protected BLPayoutStructureItem(TPayoutStructureItem payoutStructureItem, IServer server)
            : base(payoutStructureItem, server)
        {
            StructureType = GetGuid(payoutStructureItem.structureType);
            Editable = payoutStructureItem.editable;
        }

        #endregion

        public BLBaseGUID StructureType { get; }
    }
}
