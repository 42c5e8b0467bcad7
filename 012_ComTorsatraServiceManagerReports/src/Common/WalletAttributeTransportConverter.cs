/*
 * Builds a WalletAttribute flag set from the fields of a transport wallet type.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    internal static class WalletAttributeTransportConverter
    {
        /// <summary>
        /// Starts from None and ORs in one flag for each true field, and a non-null currency adds
        /// CurrencyCode. Example: a persistent external wallet with a currency yields CurrencyCode
        /// | Persistent | External. PlayMoney is never set here, and a null wallet type throws on
        /// the first field access.
        /// </summary>
        public static WalletAttribute Convert(TWalletType walletType)
        {
            WalletAttribute walletAttributeToReturn = WalletAttribute.None;
            if (walletType.currency != null)
            {
                walletAttributeToReturn |= WalletAttribute.CurrencyCode;
            }

            if (walletType.persistent)
            {
                walletAttributeToReturn |= WalletAttribute.Persistent;
            }

            if (walletType.external)
            {
                walletAttributeToReturn |= WalletAttribute.External;
            }

            if (walletType.@internal)
            {
                walletAttributeToReturn |= WalletAttribute.Internal;
            }

            if (walletType.trial)
            {
                walletAttributeToReturn |= WalletAttribute.Trial;
            }

            if (walletType.points)
            {
                walletAttributeToReturn |= WalletAttribute.Points;
            }

            if (walletType.clans)
            {
                walletAttributeToReturn |= WalletAttribute.Clans;
            }

            if (walletType.accountable)
            {
                walletAttributeToReturn |= WalletAttribute.Accountable;
            }

            if (walletType.resettable)
            {
                walletAttributeToReturn |= WalletAttribute.Resettable;
            }

            return walletAttributeToReturn;
        }
    }
}
