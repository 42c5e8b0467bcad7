/*
 * Fixed GUID values that represent an unset, a true and a false boolean.
 */
using Com.Torsatra.ServiceManager.BizLogic;
namespace Com.Torsatra.ServiceManager.Reports.Common.Dictionaries
{
    public static class BooleanGuids
    {
        public static readonly BLBaseGUID Empty = BLBaseGUID.EmptyGuid;
        public static readonly BLBaseGUID True = new BLBaseGUID(0, 1);
        public static readonly BLBaseGUID False = new BLBaseGUID(0, 0);
    }
}
