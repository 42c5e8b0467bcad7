/*
 * Turns one player record received from the server into a canceled-player entity as soon as the
 * converter is constructed. The repository then reads the result from the CanceledPlayer property.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.CanceledPlayers.Transport
{
    internal class CanceledPlayerTransportConverter
    {
        public CanceledPlayerTransportConverter(TCanceledPlayer transport, IServer server)
        {
            CanceledPlayer = Create(transport);
        }

        public CanceledPlayer CanceledPlayer { get; }

        /// <summary>
        /// The server guid becomes the entity id. Ban details are built only when the record has
        /// ban info, so a record without it yields a null Ban. Prize and unpaid bounty go through
        /// the nullable decimal conversion, so an absent value stays null rather than becoming
        /// zero.
        /// </summary>
        private static CanceledPlayer Create(TCanceledPlayer transport)
        {
            return new CanceledPlayer(TLConverterBase.GetBaseGUID(transport.guid))
            {
                Ban = transport.banInfo != null ? new BLBanInfo(transport.banInfo) : null,
                Contribution = TLConverter.GetDecimal(transport.contribution),
                Entry = transport.entry,
                Nickname = transport.nickname,
                Prize = TLConverter.GetDecimalNullable(transport.prize),
                PrizeType = transport.prizeType,
                Stack = TLConverter.GetDecimal(transport.stack),
                TotalFee = TLConverter.GetDecimal(transport.totalFee),
                UnpaidKoBounty = TLConverter.GetDecimalNullable(transport.unpaidKoBounty),
                KoBountyPaid = transport.koBountyPaid,
                Login = transport.login
            };
        }
    }
}
