/*
 * Immutable money-format description for a wallet, copied from its transport format. It holds the
 * fraction digits to show, the symbol and whether it precedes the amount, whether a space is
 * required, the suffix, the wallet GUID and the pocket type.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;

using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public struct WalletFormat : IMoneyFormat
   {
        public int FractionDigitsForShow => fractionDigitsForShow;

        public bool SpaceRequired => spaceRequired;

        public string Symbol => symbol;

        public bool SymbolPrecedesAmount => symbolPrecedesAmount;

        public BLBaseGUID Guid => wallet;

        public PocketType? PocketType => pocketType;

        public string Suffix => suffix;

        private readonly int fractionDigitsForShow;

        private readonly bool spaceRequired;

        private readonly string symbol;

        private readonly bool symbolPrecedesAmount;

        private readonly BLBaseGUID wallet;

        private readonly PocketType? pocketType;

        private readonly string suffix;

        /// <summary>
        /// The transport pocket GUID is mapped to a PocketType by a converter built from the given
        /// wallet pocket; the field is nullable, so it can hold no pocket type.
        /// </summary>
        public WalletFormat(TWalletFormat walletFormat, BLWalletPocket walletPocket)
        {
            fractionDigitsForShow = walletFormat.fractionDigitsForShow;
            spaceRequired = walletFormat.spaceRequired;
            symbol = walletFormat.symbol;
            symbolPrecedesAmount = walletFormat.symbolPrecedesAmount;
            wallet = walletFormat.wallet.GetBaseGUID();
            pocketType = new PocketTypesEnumConverter(walletPocket).CreateEnum(walletFormat.pocket.GetBaseGUID());
            suffix = walletFormat.suffix;
        }
    }
}
