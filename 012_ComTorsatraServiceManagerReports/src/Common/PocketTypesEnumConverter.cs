/*
 * Supplies the base GUID enum converter with a mapping from seven pocket types to the GUIDs that
 * the server's wallet pocket constants give for each.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common
{
    using System.Collections.Generic;
    using BizLogic;

    internal class PocketTypesEnumConverter : GuidEnumConverter<PocketType>
    {
        public PocketTypesEnumConverter(ServerConstants.BLWalletPocket walletPocket)
            : base(new Dictionary<PocketType, BLBaseGUID>
            {
                [PocketType.Bonus] = walletPocket.Bonus,
                [PocketType.Cash] = walletPocket.Cash,
                [PocketType.Tickets] = walletPocket.Tickets,
                [PocketType.Tm] = walletPocket.Tm,
                [PocketType.TmTickets] = walletPocket.TmTickets,
                [PocketType.LiveTickets] = walletPocket.LiveTickets,
                [PocketType.GameBonus] = walletPocket.GameBonus,
            })
        {
        }
    }
}
