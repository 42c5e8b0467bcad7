/*
 * Supplies GuidEnumConverter with a map from each of the three AvatarType values Custom, Standard
 * and System to the server's GUID for that value. An AvatarType value missing from this map has no
 * entry in it.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Statistics;

public class AvatarTypeEnumConverter : GuidEnumConverter<AvatarType>
{
    public AvatarTypeEnumConverter(ServerConstants.AvatarTypeIds ids)
        : base(CreateEnumTypes(ids))
    {
    }

    private static IReadOnlyDictionary<AvatarType, BLBaseGUID> CreateEnumTypes(
        ServerConstants.AvatarTypeIds ids)
    {
        var types = new Dictionary<AvatarType, BLBaseGUID>
        {
            [AvatarType.Custom] = ids.Custom,
            [AvatarType.Standard] = ids.Standard,
            [AvatarType.System] = ids.System
        };

        return types;
    }
}
