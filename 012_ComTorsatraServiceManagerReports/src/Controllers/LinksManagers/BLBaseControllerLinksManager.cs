using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;

namespace Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers
{
    /// <summary>
    /// Links of one explorer: each manager turns a link key on the selected objects into a report
    /// node of its controller, opened with a filter.
    /// </summary>
    internal abstract class BLBaseControllerLinksManager : ILinksManager
    {
        protected readonly BLControllerBaseSM controller;

        protected BLBaseControllerLinksManager(BLControllerBaseSM controller)
        {
            this.controller = controller;
        }

        public abstract void Goto(IReadOnlyList<BLBase> objects, string linkKey);

        /// <summary>
        /// The filter of the report the controller shows now.
        /// </summary>
        protected BLBaseFilter CurrentFilter => controller.CurrentFilter;

        /// <summary>
        /// Session data and constants of the controller's current server.
        /// </summary>
        protected BLSessionData SessionData => SessionDataCache.Instance[controller.CurrentServer];

        protected BLConstants Constants => SessionData.Constants;

        /// <summary>
        /// The controller's report node of the given descriptor type on the server.
        /// </summary>
        protected BLReportNode GetNode(Type reportDescriptorType, IServer server)
        {
            return controller.GetNodeById(reportDescriptorType, server);
        }
    }
}
