/*
 * Describes the prepaid cards list report: GET_PREPAID_CARD_LIST loads BLPrepaidCard rows and
 * BLPrepaidCardFilter narrows them. The action list changes card state, exports cards to a file or
 * assigns them. PrepaidCardsFolder lists this descriptor second among its three reports.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;

using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsSeries;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PrepaidCards
{
    public class PrepaidCardDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title {
            get {
                return "Prepaid cards list";
            }
        }

        public override MethodId LoadingMethodId {
            get {
                return MethodIdCM.GET_PREPAID_CARD_LIST;
            }
        }

        public override Type TargetObjectType {
            get {
                return typeof(BLPrepaidCard);
            }
        }

        public override Type FilterReportType {
            get {
                return typeof(BLPrepaidCardFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo {
            get {
                // A new PermissionsInfo is built from this fixed label on every read.
                return new PermissionsInfo("Prepaid cards list (Server Explorer)");
            }
        }

        public override Type DefaultActionType {
            get {
                // The default is OpenObjectAction, a type not listed in ActionTree.
                return typeof(OpenObjectAction);
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree {
            get {
                // New array on every read, split by separators into four groups: activate and
                // deactivate, then cancel, then export to file, then assign.
                return new ITreeConfigActionItem[]
                {
                    new ActivatePrepaidCardsAction(),
                    new DeactivatePrepaidCardsAction(),

                    new ActionSeparator(),

                    new CancelPrepaidCardsAction(),

                    new ActionSeparator(),

                    new ExportPrepaidCardsToFileAction(),

                    new ActionSeparator(),

                    new AssignPrepaidCardsAction()
                };
            }
        }
    }
}
