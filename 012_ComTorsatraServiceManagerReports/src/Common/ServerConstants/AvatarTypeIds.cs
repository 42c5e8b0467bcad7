/*
 * Wraps the custom, standard and system avatar type ids from a TAvatarType transport object as
 * BLBaseGUID values, each built with 0 as its first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class AvatarTypeIds
    {
        public AvatarTypeIds(TAvatarType avatarType)
        {
            Custom = new BLBaseGUID(0, avatarType.CUSTOM);
            Standard = new BLBaseGUID(0, avatarType.STANDARD);
            System = new BLBaseGUID(0, avatarType.SYSTEM);
        }

        public BLBaseGUID Custom { get; }

        public BLBaseGUID Standard { get; }

        public BLBaseGUID System { get; }
    }
}
