/*
 * Exposes per-server session settings to reports and recomputes each value on every read. The
 * session data is looked up in SessionDataCache each time, and new provider and comparer wrappers
 * are built from it.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using ServerConnect = Com.Torsatra.ServiceManager.CommManagers.ServerConnect;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    internal class SessionEnvironment : ISessionEnvironment
    {
        private readonly ServerConnect server;

        public SessionEnvironment(ServerConnect server)
        {
            this.server = server;
        }
        

        /// <summary>
        /// Null when the cache has no entry for this server, which makes FormatProvider and
        /// MoneyComparer null too.
        /// </summary>
        private BLSessionData SessionData => SessionDataCache.Instance.ContainsServer(server) ? SessionDataCache.Instance[server] : null;

        public IFormatProvider FormatProvider => SessionData == null ? null : new SummableValueFormatProvider(SessionData.ServerFormatProvider);

        public IComparer<ISummableValueKey> MoneyComparer => SessionData == null ? null : new MoneyComparer(SessionData);

 
        /// <summary>
        /// The authorization test comes first and &amp;&amp; short-circuits, so an unauthorized
        /// connection never reaches the permission check or Admin.
        /// </summary>
        public bool EnableCopyAndExportData => server.IsAuthorized && PermissionsUtils.Check("Export data", server);
        
        public bool FacesAdminLoggedIn => server.IsAuthorized && server.Admin.IsFacesAdmin;
    }
}
