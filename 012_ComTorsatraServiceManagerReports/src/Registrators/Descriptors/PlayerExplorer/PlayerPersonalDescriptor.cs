/*
 * Describes the player's personal information report, which loads PlayerPersonalReport through
 * GET_PLAYERS_PERSONAL behind a hidden IGUIDArray filter. It is the only descriptor shown that
 * sets IsShowAsCard and a report context type, LayoutReportGridContext. Editing personal info is
 * the default action. Password reset and clearing the secret question follow after a separator.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
    public class PlayerPersonalDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override String Title
        {
            get { return "Personal information"; }
        }
        /// <summary>
        /// Returns true here. No other descriptor in this explorer overrides IsShowAsCard.
        /// </summary>
        public override bool IsShowAsCard
        {
            get
            {
                return true;
            }
        }
        public override Boolean VisibleFilter
        {
            get
            {
                return false;
            }
        }
        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_PLAYERS_PERSONAL; }
        }
        public override Type TargetObjectType
        {
            get { return typeof(PlayerPersonalReport); }
        }
        public override Type FilterReportType
        {
            get { return typeof(IGUIDArray); }
        }
        /// <summary>
        /// Supplies LayoutReportGridContext as the context type. The other descriptors keep the
        /// base value.
        /// </summary>
        public override Type ReportContexType
        {
            get { return typeof(LayoutReportGridContext); }
        }
        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new String[] { "Player personal information (Player Explorer)" });
            }
        }
        /// <summary>
        /// Order is edit, separator, reset password, clear secret question. Every read builds new
        /// action objects.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[] { new EditPlayerPersonalInfoAction(), new ActionSeparator(),
                    new ResetPasswordAction(), new ClearSecretQuestionAction() };
            }
        }
        /// <summary>
        /// Points at the first ActionTree entry.
        /// </summary>
        public override Type DefaultActionType
        {
            get { return typeof(EditPlayerPersonalInfoAction); }
        }
    }
}
