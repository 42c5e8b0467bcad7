/*
 * Stores report contexts by string key and remembers which key is current. Lookups with a null or
 * unknown key return null instead of throwing, and Contexts exposes the dictionary itself for
 * adding entries.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public class ReportContextsCache
    {
        private string currentContextKey;
        private readonly Dictionary<string, ReportContext> contexts = new Dictionary<string, ReportContext>();
        public IDictionary<string, ReportContext> Contexts => contexts;

        public void SetCurrentContextKey(string key)
        {
            currentContextKey = key;
        }

        public ReportContext GetReportContext(string key)
        {
            return key != null && contexts.ContainsKey(key) ? contexts[key] : null;
        }

        public ReportContext CurrentReportContext => currentContextKey != null ? GetReportContext(currentContextKey) : null;
    }
}
