/*
 * Maps twelve text source members of a TTextSourceType transport object to get-only BLBaseGUID
 * properties. Each property is built once in the constructor with 0 as the first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLTextSourceType 
    {
        public BLTextSourceType(TTextSourceType textSourceType)
        {
            Date = new BLBaseGUID(0, textSourceType.DATE);
            // Text takes its value from the STRING member. It is the only property in this class
            // whose name differs from its transport member.
            Text = new BLBaseGUID(0, textSourceType.STRING);
            UserLink = new BLBaseGUID(0, textSourceType.USER_LINK);
            StrikeThrough = new BLBaseGUID(0, textSourceType.STRIKE_THROUGH);
            Bold = new BLBaseGUID(0, textSourceType.BOLD);
            Decimal = new BLBaseGUID(0, textSourceType.DECIMAL);
            Integer = new BLBaseGUID(0, textSourceType.INTEGER);
            WalletAmount = new BLBaseGUID(0, textSourceType.WALLET_AMOUNT);
            CurrencyAmount = new BLBaseGUID(0, textSourceType.CURRENCY_AMOUNT);
            PocketAmount = new BLBaseGUID(0, textSourceType.POCKET_AMOUNT);
            Gray = new BLBaseGUID(0, textSourceType.GRAY);
            Small = new BLBaseGUID(0, textSourceType.SMALL);
        }

        public BLBaseGUID Date { get; }
        public BLBaseGUID Text { get; }
        public BLBaseGUID UserLink { get; }
        public BLBaseGUID StrikeThrough { get; }
        public BLBaseGUID Bold { get; }
        /// <summary>
        /// Inside this class, the simple name Decimal binds to this property rather than to
        /// System.Decimal. The decimal keyword is not affected.
        /// </summary>
        public BLBaseGUID Decimal { get; }
        public BLBaseGUID Integer { get; }
        public BLBaseGUID WalletAmount { get; }
        public BLBaseGUID CurrencyAmount { get; }
        public BLBaseGUID PocketAmount { get; }
        public BLBaseGUID Gray { get; }
        public BLBaseGUID Small { get; }
    }
}
