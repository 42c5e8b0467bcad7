/*
 * Builds a GuidEnumConverter table that pairs each of the seven listed WalletPocket values with
 * the matching pocket GUID from the given BLWalletPocket. Any WalletPocket value not listed here
 * gets no GUID in the table.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Common.Wallet
{
    public class WalletPocketEnumConverter : GuidEnumConverter<WalletPocket>
    {
        public WalletPocketEnumConverter(BLWalletPocket walletPocket)
            : base(new Dictionary<WalletPocket, BLBaseGUID> {
                { WalletPocket.Bonus, walletPocket.Bonus },
                { WalletPocket.Cash, walletPocket.Cash },
                { WalletPocket.Tickets, walletPocket.Tickets },
                { WalletPocket.Tm, walletPocket.Tm },
                { WalletPocket.TmTickets, walletPocket.TmTickets },
                { WalletPocket.LiveTickets, walletPocket.LiveTickets },
                { WalletPocket.GameBonus, walletPocket.GameBonus }
            })
        {
        }
    }
}
