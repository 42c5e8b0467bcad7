using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.BizObj
{
    /// <summary>
    /// Contains relation between user type and access area
    /// </summary>
    public class BLUserTypeAccessArea
    {
        /// <summary>
        /// Both GUIDs are converted once at construction, and the object is read-only afterwards.
        /// </summary>
        private readonly BLBaseGUID accessArea;
        private readonly BLBaseGUID userType;
        public BLUserTypeAccessArea(TUserTypeAccessArea typeAccessArea)
        {
            accessArea = TLConverterBase.GetBaseGUID(typeAccessArea.accessArea);
            userType = TLConverterBase.GetBaseGUID(typeAccessArea.userType);
        }

        /// <summary>
        /// Access area
        /// </summary>
        public BLBaseGUID AccessArea => accessArea;

        /// <summary>
        /// User type
        /// </summary>
        public BLBaseGUID UserType => userType;
    }
}
