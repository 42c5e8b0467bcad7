/*
 * Maps the four session client category members of a TSessionClientCategory transport object to
 * get-only BLBaseGUID properties. Each property is built once in the constructor with 0 as the
 * first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLSessionClientCategory 
    {
        /// <summary>
        /// Each property must be assigned here, because the compiler allows no later assignment.
        /// </summary>
        public BLSessionClientCategory(TSessionClientCategory transport)
        {
            Admin = new BLBaseGUID(0, transport.ADMIN);
            ClientDesktop = new BLBaseGUID(0, transport.CLIENT_DESKTOP);
            ClientMobile = new BLBaseGUID(0, transport.CLIENT_MOBILE);
            Other = new BLBaseGUID(0, transport.OTHER);
        }

        public BLBaseGUID Admin { get; }
        public BLBaseGUID ClientDesktop { get; }
        public BLBaseGUID ClientMobile { get; }
        public BLBaseGUID Other { get; }
    }
}
