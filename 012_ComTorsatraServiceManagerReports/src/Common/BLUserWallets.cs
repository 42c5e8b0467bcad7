/*
 * Converts a transport user-wallets record into business GUIDs when the object is built: the
 * wallet list through GetGUIDsList and the preferred wallet through GetBaseGUID.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    internal class BLUserWallets
    {
        public BLUserWallets(TUserWallets userWallets, IServer server)
        {
            Wallets = TLConverterBase.GetGUIDsList(userWallets.wallets);
            // The preferred wallet is converted on its own; nothing here checks that it appears in
            // Wallets.
            PreferredWallet = TLConverterBase.GetBaseGUID(userWallets.preferredWallet);
        }

        public BLBaseGUID PreferredWallet { get; }

        public IReadOnlyList<BLBaseGUID> Wallets { get; }
    }
}
