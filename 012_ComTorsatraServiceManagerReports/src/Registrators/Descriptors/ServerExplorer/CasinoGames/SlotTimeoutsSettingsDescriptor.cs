/*
 * Describes the reserve and timeout settings entry for casino slot games, shown as a card with its
 * filter hidden. It loads SlotTimeoutsSettingsReport objects through
 * GET_SLOT_TIMEOUTS_SETTINGS_LIST with BLEmptyFilter as the filter type, which pairs with
 * VisibleFilter returning false. It uses LayoutReportGridContext as its context type. Its single
 * action, ReserveAndTimeoutSettingsAction, is also its default action. Every getter returns a
 * fixed value or a newly built object.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.ReserveAndTimeoutSettings;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames
{
    public class SlotTimeoutsSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        // ------------------------------------------------------------------------------------------------
        #region ITreeConfigReportItem members
        // ------------------------------------------------------------------------------------------------

        public override string Title
        {
            get
            {
                return "Reserve and timeout settings";
            }
        }

        /// <summary>
        /// True together with the LayoutReportGridContext override below. GeneralSettingsDescriptor
        /// sets the same pair.
        /// </summary>
        public override bool IsShowAsCard
        {
            get
            {
                return true;
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_SLOT_TIMEOUTS_SETTINGS_LIST;
            }
        }

        /// <summary>
        /// False, and FilterReportType is BLEmptyFilter. ClanGameTemplatesDescriptor uses the same
        /// pairing.
        /// </summary>
        public override bool VisibleFilter
        {
            get
            {
                return false;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(SlotTimeoutsSettingsReport);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLEmptyFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Reserve and timeout settings for casino games");
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // A one-item array. The trailing comma after the item is allowed by C# and adds no
                // element.
                return new ITreeConfigActionItem[]
                {
                    new ReserveAndTimeoutSettingsAction(),
                };
            }
        }

        public override Type DefaultActionType
        {
            get
            {
                return typeof(ReserveAndTimeoutSettingsAction);
            }
        }

        /// <summary>
        /// Replaces the context type with LayoutReportGridContext. Descriptors that do not override
        /// this keep whatever ReportDescriptor supplies.
        /// </summary>
        public override Type ReportContexType
        {
            get
            {
                return typeof(LayoutReportGridContext);
            }
        }

        #endregion ITreeConfigReportItem members
    }
}
