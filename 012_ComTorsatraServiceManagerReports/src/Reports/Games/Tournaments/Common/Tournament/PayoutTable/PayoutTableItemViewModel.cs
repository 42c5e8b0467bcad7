/*
 * List item for one payout table, adding a structure type name and GUID to the id and name held by
 * GuidItemViewModel, and setting the Editable flag from the constructor argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTable
{
    internal class PayoutTableItemViewModel : GuidItemViewModel
    {
        public PayoutTableItemViewModel(string name, BLBaseGUID id, string structureTypeName, BLBaseGUID structureType, bool editable)
            : base(id, name, true, true)
        {
            StructureTypeName = structureTypeName;
            StructureType = structureType;
            this.Editable = editable;
        }

        public string StructureTypeName { get; }
        /// <summary>
        /// Compared by PayoutTableForegroundMultyConverter against the known structure types to
        /// decide whether the row is grayed out.
        /// </summary>
        public BLBaseGUID StructureType { get; }
    }
}
