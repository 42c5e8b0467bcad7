/*
 * Describes the clan game templates report, which loads ClanGameTemplatesReport rows through
 * LIST_CLAN_GAME_TEMPLATES. It takes a BLEmptyFilter with the filter panel hidden. It offers two
 * actions: opening a template or creating a clan table.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.Settings;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ClanExplorer
{
    class ClanGameTemplateDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Game templates"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.LIST_CLAN_GAME_TEMPLATES; }
        }

        /// <summary>
        /// The filter panel is hidden, alongside the BLEmptyFilter filter type below.
        /// </summary>
        public override bool VisibleFilter
        {
            get { return false; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(ClanGameTemplatesReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLEmptyFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Clan game templates (Clan Explorer)"); }
        }

        /// <summary>
        /// Built as a List rather than an array, so unlike most action lists here it can be added
        /// to after it is returned. CreateClanTableAction also appears in
        /// ClanExplorerDescriptor.ActionTree.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new List<ITreeConfigActionItem>
                {
                    new OpenGameTemplateAction(),
                    new CreateClanTableAction(),
                };
            }
        }
    }
}
