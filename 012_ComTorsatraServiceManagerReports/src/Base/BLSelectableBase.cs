/*
 * Adds a Selection flag to report objects: a plain bool property placed first, at order 0, in the
 * Selection category, with no other logic. The constructors mirror those of BLReportBase, so the
 * server-taking ones still set how the Guid is displayed.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    internal abstract class BLSelectableBase : BLReportBase
    {
        /// <summary>
        /// Backing field for Selection; starts false, and the constructors do not touch it.
        /// </summary>
        bool selection;

        protected BLSelectableBase() { }

        protected BLSelectableBase(IServer server) : base(server) { }
        protected BLSelectableBase(TBaseTransportObject transport, IServer server) : base(transport, server) { }

        [OrderedCategory("Selection", 0)]
        [DescriptionText("Selection")]
        [DisplayText("Selection")]
        public bool Selection
        {
            get { return this.selection; }
            set { this.selection = value; }
        }
    }
}
