/*
 * Describes the clan game templates list: ClanGameTemplatesReport rows loaded through
 * LIST_CLAN_GAME_TEMPLATES, with the filter hidden and BLEmptyFilter as the filter type. It offers
 * one action, OpenGameTemplateAction, which is also the default action.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Clans
{
    class ClanGameTemplatesDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        // ------------------------------------------------------------------------------------------------
        #region ITreeConfigReportItem members
        // ------------------------------------------------------------------------------------------------

        public override string Title
        { get { return "Game templates"; } }

        public override MethodId LoadingMethodId
        { get { return MethodIdCM.LIST_CLAN_GAME_TEMPLATES; } }

        /// <summary>
        /// False, matching the BLEmptyFilter filter type returned below.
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

        /// <summary>
        /// A new PermissionsInfo is created on every read.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Clan game templates (Server Explorer)"); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Returns a List rather than an array, so a caller may add items to the object it
                // receives. A new list is built on each read, so such changes do not carry over to
                // later reads.
                return new List<ITreeConfigActionItem>()
                {
                    new OpenGameTemplateAction()
                };
            }
        }

        /// <summary>
        /// The same type as the only ActionTree entry.
        /// </summary>
        public override Type DefaultActionType
        {
            get { return typeof(OpenGameTemplateAction); }
        }
        #endregion ITreeConfigReportItem members
    }
}
