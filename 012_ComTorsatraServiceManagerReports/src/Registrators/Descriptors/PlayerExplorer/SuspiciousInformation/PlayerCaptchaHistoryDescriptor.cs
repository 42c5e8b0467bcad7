/*
 * Describes the CAPTCHA history report for a player. Like PlayerBanListDescriptor it is internal,
 * and its single action is also its default action.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Captcha;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.SuspiciousInformation
{
    class PlayerCaptchaHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "CAPTCHA"; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_CAPTCHA_REPORT; } }
        public override Type TargetObjectType { get { return typeof(BLCaptchaReportRowForPlayer); } }
        public override Type FilterReportType { get { return typeof(BLCaptchaReportForPlayerFilter); } }

        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("CAPTCHA history (Player Explorer)"); } }

        /// <summary>
        /// This is the same type as the one entry in ActionTree, so the default action and the
        /// listed action coincide; change both together.
        /// </summary>
        public override Type DefaultActionType
        { get { return typeof(ViewCaptchaHistoryReportAction); } }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // A one-element array is created on each read, so no list instance is kept between
                // reads.
                return new ITreeConfigActionItem[] { new ViewCaptchaHistoryReportAction() };
            }
        }
    }
}
