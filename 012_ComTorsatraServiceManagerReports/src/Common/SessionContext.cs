/*
 * Gathers per-server state for a report session once, at construction: the enabled features, the
 * cached session data, the dictionaries and a doc page URL built from the server address.
 * Constants and ServerFormatProvider are read through SessionData on each access rather than
 * copied. Construction throws KeyNotFoundException unless session data for the server was already
 * added to SessionDataCache.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// The part of BLReportParameters instance that does not change for the lifetime of the session, but cannot be serialized
    /// </summary>
    internal class SessionContext
    {
        public SessionContext(IServer server)
        {
            this.Features = FeatureManager.Instance.GetServerFeatures(server).Cast<FeatureKeys>().ToList();
            this.SessionData = SessionDataCache.Instance[server];
            this.Dictionaries = AllDictionaries.Instance.GetDictionaries(server);
            this.WebDocPageUrl = new WebDocPageUrl(server.Url);
        }

        public IReadOnlyList<FeatureKeys> Features { get; }
        public BLSessionData SessionData { get; }
        public ServerDictionaries Dictionaries { get; }
        public BLConstants Constants => this.SessionData.Constants;
        public ServerFormatProvider ServerFormatProvider => this.SessionData.ServerFormatProvider;
        public WebDocPageUrl WebDocPageUrl { get; }
    }
}
