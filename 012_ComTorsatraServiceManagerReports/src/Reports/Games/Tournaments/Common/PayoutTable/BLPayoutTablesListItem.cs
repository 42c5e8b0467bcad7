/*
 * Describes one payout table for a list view. The constructor copies the name, resolves the
 * structure type through a types selector for the DYID_PAYOUT_STRUCTURE_TYPE dictionary, and
 * derives the status text from the editable flag. The caption puts the type before the name, and
 * the order properties list the sortable columns.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    [ClassVersion("1.0")]
    internal class BLPayoutTablesListItem : BLReportBase
    {
        protected BLPayoutTablesListItem(TPayoutStructureListItem transport, IServer server)
            : base(transport, server)
        {
            Name = transport.name;
            StructureType = TLConverter.GetTypesSelector("DYID_PAYOUT_STRUCTURE_TYPE", server, transport.structureType);
            Editable = transport.editable;
            // An editable table shows the editable status and any other table shows the used
            // status.
            Status = Editable
                ? Resources.STRUCTURE_STATUS_EDITABLE
                : Resources.STRUCTURE_STATUS_USED;
        }

        protected BLPayoutTablesListItem()
        {
        }

        [CommonCategory]
        [DisplayText("Table name")]
        public string Name { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public string Status { get; }

        [CommonCategory]
        [DisplayText("Type")]
        public TypesSelector StructureType { get; }

        public bool Editable { get; }

        /// <summary>
        /// Returns the selector's chosen value cast to a GUID.
        /// </summary>
        public BLBaseGUID StructureTypeId => (BLBaseGUID)StructureType.Selected;

        public override string GetCaption()
        {
            // For example, type X and name Y give "(X) Y".
            return string.Format("({0}) {1}", StructureType, Name);
        }

        public override string[] GetOrderProperties()
        {
            // These names must match the property names above.
            return new[] { "Name", "StructureType", "Status" };
        }
    }
}
