/*
 * Maps one opponent's transport record from the server into an OpponentTournamentPlayer report
 * row. Money fields go through TLConverter and the GUID through TLConverterBase. The client,
 * operating system and status code lists become multi-line text through server dictionaries, each
 * looked up by its dictionary id.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GeoIP;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments.Transport
{
    internal static class OpponentTournamentPlayerTransportConverter
    {
        /// <summary>
        /// Extension method on the transport type. The server is needed for the dictionary lookups,
        /// the public player info and each IP's location.
        /// </summary>
        public static OpponentTournamentPlayer Create(this TOpponentTournamentPlayer transport, IServer server)
        {
            return new OpponentTournamentPlayer
            {
                Id = TLConverterBase.GetBaseGUID(transport.guid),
                Clients = DictionaryUtils.GetMultiLineString("DYID_SESSION_CLIENT", server, transport.clients),
                Contribution = TLConverter.GetMoney(transport.contribution),
                Fee = TLConverter.GetMoney(transport.fee),
                Info = TLConverter.GetPublicPlayerInfo(transport.player, server),
                Ips = transport.ips?.Select(ip => new OpponentIp(ip.ip, new IpLocation(ip.location, server))).ToList(),
                Net = TLConverter.GetMoney(transport.net),
                OperatingSystems = DictionaryUtils.GetMultiLineString("DYID_OPERATING_SYSTEM_TYPE", server, transport.operatingSystems),
                Places = transport.places,
                Prize = TLConverter.GetMoney(transport.prize),
                Statuses = DictionaryUtils.GetMultiLineString("DYID_TOURNAMENT_PLAYER_STATUS", server, transport.statuses)
            };
        }
    }
}
