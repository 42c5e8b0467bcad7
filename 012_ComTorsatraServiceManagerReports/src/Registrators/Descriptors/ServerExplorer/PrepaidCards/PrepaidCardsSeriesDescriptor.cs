/*
 * Describes the prepaid card series report: GET_PREPAID_CARDS_SERIES loads BLPrepaidCardsSeries
 * rows narrowed by BLPrepaidCardsSeriesFilter, under its own permission label. It overrides
 * neither ActionTree nor DefaultActionType, so whatever ReportDescriptor provides for those
 * applies.
 */
using System;


using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsSeries;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PrepaidCards
{
    public class PrepaidCardsSeriesDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title {
            get {
                return "Prepaid cards series";
            }
        }

        public override MethodId LoadingMethodId {
            get {
                return MethodIdCM.GET_PREPAID_CARDS_SERIES;
            }
        }

        public override Type TargetObjectType {
            get {
                return typeof(BLPrepaidCardsSeries);
            }
        }

        public override Type FilterReportType {
            get {
                return typeof(BLPrepaidCardsSeriesFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo {
            get {
                // Built anew on each read, as in the other descriptors.
                return new PermissionsInfo("Prepaid cards series (Server Explorer)");
            }
        }
    }
}
