/*
 * Describes the black list report. The overridden getters return the loading method, the row type
 * BLBlackListRecord, the filter BLBlackListFilter and a permission, and name one default action
 * plus one listed action. Each getter returns a constant or a newly built object, and no state is
 * shared.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BlackList;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.FraudControl
{
    public class BlackDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Black list";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_BLACK_LIST;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLBlackListRecord);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLBlackListFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Black list (Server Explorer)");
            }
        }

        public override Type DefaultActionType
        {
            get
            {
                // The default is OpenObjectAction, a type that does not appear in ActionTree
                // below, so the default action and the listed actions are set independently of
                // each other.
                return typeof(OpenObjectAction);
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // A single-element array that holds a new BlackListRecordAction on every read.
                return new ITreeConfigActionItem[]
                {
                    new BlackListRecordAction()

                };
            }
        }
    }
}
