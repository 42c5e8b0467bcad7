/*
 * Looks up a wallet's format by wallet id and optional pocket type.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common
{
    using Com.Torsatra.ServiceManager.BizLogic;

    internal interface IWalletFormatProvider
    {
        WalletFormat GetWalletFormat(PocketType? pocketType, BLBaseGUID walletId);
    }
}
