/*
 * Maps each AvatarsPackStatus value to its server-side GUID from ServerConstants and hands that
 * table to the GuidEnumConverter base. AvatarsPacksReport uses it to turn a transport status GUID
 * back into the enum.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack
{
    public class AvatarsPackStatusEnumConverter : GuidEnumConverter<AvatarsPackStatus>
    {
        public AvatarsPackStatusEnumConverter(ServerConstants.AvatarsPackStatusIds ids) : base(CreateEnumTypes(ids)) { }

        public static IReadOnlyDictionary<AvatarsPackStatus, BLBaseGUID> CreateEnumTypes(ServerConstants.AvatarsPackStatusIds ids)
        {
            // All four enum members are listed; a status added to the enum has no GUID mapping
            // until it is added here too.
            return new Dictionary<AvatarsPackStatus, BLBaseGUID>
            {
                [AvatarsPackStatus.Archived] = ids.Archived,
                [AvatarsPackStatus.Published] = ids.Published,
                [AvatarsPackStatus.Unpublished] = ids.Unpublished,
                [AvatarsPackStatus.Deleted] = ids.Deleted,
            };
        }
    }
}
