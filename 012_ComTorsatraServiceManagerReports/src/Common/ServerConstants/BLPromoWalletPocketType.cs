using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Wraps the server's codes for the wallet pockets a promotion amount can be placed in.
    /// </summary>
    public class BLPromoWalletPocketType
    {

        public BLPromoWalletPocketType(TPromoWalletPocketType promoWalletPocketType)
        {
            // Both pockets are read in the constructor and cannot be changed afterwards.
            Cash = new BLBaseGUID(0, promoWalletPocketType.CASH);
            GB = new BLBaseGUID(0, promoWalletPocketType.GB);
        }

        /// <summary>
        /// Bonus CP transfer to Cash pocket. It makes Amount not bonus already.
        /// </summary>
        public BLBaseGUID Cash { get; }

        /// <summary>
        /// Bonus GB transfer to Cash pocket. It makes Amount not bonus already.
        /// </summary>
        public BLBaseGUID GB { get; }
    }
}
