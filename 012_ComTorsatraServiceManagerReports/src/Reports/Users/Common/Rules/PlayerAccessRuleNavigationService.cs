using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    /// <summary>
    /// Sets up the base navigation service for player rules with fixed create, edit and view
    /// captions and permissions, and fixes UserType to the server's player type from the session
    /// cache.
    /// </summary>
    internal class PlayerAccessRuleNavigationService : AccessRuleNavigationService
    {
        /// <summary>
        /// A single creatable area type is wrapped in a one-element array. The selected area stays
        /// optional and defaults to null.
        /// </summary>
        public PlayerAccessRuleNavigationService(
            IServer server,
            BLBaseGUID creatableAccessAreasType,
            BLBaseGUID selectedAccessAreaId = null) : this(server, new[] { creatableAccessAreasType }, selectedAccessAreaId)
        {
        }

        public PlayerAccessRuleNavigationService(
            IServer server,
            BLBaseGUID[] creatableAccessAreasTypes,
            BLBaseGUID selectedAccessAreaId = null) : base(
            server,
            "Create access rule",
            "Edit player access rule",
            "View player access rule",
            creatableAccessAreasTypes,
            selectedAccessAreaId)
        {
            // Read from the per-server session cache after the base constructor has already run.
            BLUserTypes userTypes = SessionDataCache.Instance[server].Constants.UserTypes;
            UserType = userTypes.Player;
        }
    }
}
