/*
 * Read-only access rule list entry built from a transport record. On top of the base entity data,
 * it holds the access area and status GUIDs and the session-dependence flag, all fixed at
 * construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    internal class BLAccessRuleItem : BLEntityItem
    {
        protected BLAccessRuleItem(TAccesRuleItem transport, IServer server) 
            : base(transport, server)
        {
            AccessArea = GetGuid(transport.accessArea);
            Status = GetGuid(transport.status);
            UserSessionDependent = transport.userSessionDependent;
        }

        public BLBaseGUID AccessArea { get; }

        public BLBaseGUID Status { get; }

        public bool UserSessionDependent { get; }
    }
}
