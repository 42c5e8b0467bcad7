/*
 * Describes the CAPTCHA history report. Fixed getters give the loading method GET_CAPTCHA_REPORT,
 * the row type BLCaptchaReportRow, the filter and the permission. ViewCaptchaHistoryReportAction
 * is both the default action and the only listed one. The class has no access modifier, so it is
 * internal, and FraudControlFolder builds it.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Captcha;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;


namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.FraudControl
{
    class CaptchaHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "CAPTCHA";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_CAPTCHA_REPORT;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLCaptchaReportRow);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLCaptchaReportFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("CAPTCHA history (Server Explorer)");
            }
        }

        public override Type DefaultActionType
        {
            get
            {
                // Names the same type as the single entry in ActionTree, so the default action is
                // also one that the list offers.
                return typeof(ViewCaptchaHistoryReportAction);
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // The trailing comma after the only element is allowed by C# array initializers
                // and adds no entry.
                return new ITreeConfigActionItem[]
                {
                    new ViewCaptchaHistoryReportAction(),
                };
            }
        }
    }
}
