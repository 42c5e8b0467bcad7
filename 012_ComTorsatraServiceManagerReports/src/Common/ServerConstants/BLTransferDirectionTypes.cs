/*
 * Wraps two transfer-direction codes, passed in as plain ints rather than a server object, in
 * BLBaseGUID values built with 0 first and the int widened to long second.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLTransferDirectionTypes
    {
        #region Private Members
        private readonly BLBaseGUID outgoing;
        private readonly BLBaseGUID incoming;
        #endregion

        #region Constructors
        /// <summary>
        /// Both parameters are int, so swapped arguments still compile: (3, 4) gives Outgoing (0,
        /// 3L) and Incoming (0, 4L), whatever the caller meant.
        /// </summary>
        public BLTransferDirectionTypes(int outgoing, int incoming) 
        {
            this.outgoing = new BLBaseGUID(0, (long)outgoing);
            this.incoming = new BLBaseGUID(0, (long)incoming);
        }
        #endregion

        #region Properties
        public BLBaseGUID Outgoing 
        {
            get 
            {
                return this.outgoing;
            }
        }
        public BLBaseGUID Incoming 
        {
            get 
            {
                return this.incoming;
            }
        }
        #endregion

    }
}
