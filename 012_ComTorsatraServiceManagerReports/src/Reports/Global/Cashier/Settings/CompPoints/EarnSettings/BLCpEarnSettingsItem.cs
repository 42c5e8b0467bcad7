/*
 * Read-only grid row for one point structure: its name, and its game group type shown through a
 * types selector built from the DYID_GAME_GROUP_TYPE dictionary. It is built either from a server
 * alone or from a TCpEarnSettingsItem transport, and supplies its caption and property order for
 * display.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;
using Coo = Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using ComR = Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EarnSettings
{
    [ClassVersion("1.0")]
    class BLCpEarnSettingsItem : BLReportBase
    {
        private readonly string name;
        private readonly Coo.TypesSelector structureType;

        public BLCpEarnSettingsItem(IServer server)
            : base(server)
        {
            // With no transport the name stays null, and the selector is built from the same
            // dictionary with true instead of a selected game group type.
            this.structureType = ComR.TLConverter.GetTypesSelector("DYID_GAME_GROUP_TYPE", server, true);
        }

        public BLCpEarnSettingsItem(TCpEarnSettingsItem transport, IServer server)
            : base(transport, server)
        {
            this.structureType = ComR.TLConverter.GetTypesSelector("DYID_GAME_GROUP_TYPE", server, transport.gameGroupType);
            this.name = transport.name;
        }

        [CommonCategory]
        [DisplayText("Name")]
        public string Name
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// Rows are grouped by this property, and EditEarnStructureAction reads its Selected value
        /// to choose an editor.
        /// </summary>
        [CommonCategory]
        [DisplayText("Type")]
        [GroupBy(0)]
        public Coo.TypesSelector StructureType
        {
            get
            {
                return this.structureType;
            }
        }

        public override string GetCaption()
        {
            return "Point structure";
        }

        public override string[] GetOrderProperties()
        {
            return new[] { "Name", "StructureType" };
        }

        protected BLCpEarnSettingsItem()
        {
        }
    }
}
