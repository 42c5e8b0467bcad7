using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.ExportOperations
{
    /// <summary>
    /// Filter value holding the users picked through the multi-user search of one server, among
    /// users of the given types.
    /// </summary>
    internal class FindUsersData
    {
        public FindUsersData(IServer server, IReadOnlyList<BLBaseGUID> userTypes)
        {
            Server = server;
            UserTypes = userTypes;
        }

        public IServer Server { get; }

        public IReadOnlyList<BLBaseGUID> UserTypes { get; }

        public IReadOnlyList<BLUser> Users { get; set; } = new List<BLUser>();
    }

    /// <summary>
    /// The same value with a flag saying whether what the system did counts as well.
    /// </summary>
    internal class FindUsersIncludeSystemData : FindUsersData
    {
        public FindUsersIncludeSystemData(IServer server, IReadOnlyList<BLBaseGUID> userTypes)
            : base(server, userTypes)
        {
        }

        public bool IncludeSystem { get; set; }
    }
}
