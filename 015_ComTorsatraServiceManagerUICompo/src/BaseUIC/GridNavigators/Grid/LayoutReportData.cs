/*
 * Report data for the card layout. It takes the same constructor arguments as ReportData and
 * changes only the descriptor list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Permissions;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid
{
    public class LayoutReportData : ReportData
    {
        public LayoutReportData([NotNull] System.Type typeObject,
                                [CanBeNull] IReadOnlyList<IServer> servers,
                                [CanBeNull] INavigationService navigationService,
                                [NotNull] ISessionEnvironment sessionEnvironment) :
            base(typeObject, servers, navigationService, sessionEnvironment)
        {
        }

        /// <summary>
        /// Leaves out the descriptors named GUID_STRING and SERVER_COLUMN_NAME. A new list is built
        /// on every read, and the other descriptors keep their base order.
        /// </summary>
        public override IReadOnlyList<PropDescWrapper> ReportDescriptors => 
            base.ReportDescriptors
                .Where(wrapper => wrapper.Name != GUID_STRING && wrapper.Name != SERVER_COLUMN_NAME)
                .ToList();
    }
}
