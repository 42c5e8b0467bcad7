/*
 * Wraps the five user type ids from a TUserTypes transport object as BLBaseGUID values, each
 * created with 0 as the first argument, and exposes them through read-only properties backed by
 * readonly fields.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLUserTypes
    {
        private readonly BLBaseGUID agent;
        private readonly BLBaseGUID admin;
        private readonly BLBaseGUID player;
        private readonly BLBaseGUID webmaster;
        private readonly BLBaseGUID bot;

        /// <summary>
        /// The assignment order differs from the field order, but each field is set exactly once
        /// and on its own, so the order has no effect.
        /// </summary>
        public BLUserTypes(TUserTypes userTypes)
        {
            agent = new BLBaseGUID(0, userTypes.agent);
            player = new BLBaseGUID(0, userTypes.player);
            webmaster = new BLBaseGUID(0, userTypes.webmaster);
            admin = new BLBaseGUID(0, userTypes.admin);
            bot = new BLBaseGUID(0, userTypes.bot);
        }

        public BLBaseGUID Agent => agent;
        public BLBaseGUID Admin => admin;
        public BLBaseGUID Player => player;
        public BLBaseGUID Webmaster => webmaster;
        public BLBaseGUID Bot => bot;
    }
}
