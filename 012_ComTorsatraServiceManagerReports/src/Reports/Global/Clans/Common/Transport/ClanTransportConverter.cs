/*
 * Converts clans in both directions between the server's TClan transport and the Clan model. The
 * constructor builds a Clan from a transport and uses the server to resolve the director.
 * CreateTransport builds a TClan from a Clan.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common.Transport
{
    internal class ClanTransportConverter
    {
        public ClanTransportConverter(TClan transport, IServer server)
        {
            Clan = Create(transport, server);
        }

        public Clan Clan { get; }

        /// <summary>
        /// The guid, name, face and balance go through the Clan constructor, and the logo,
        /// description, director and games flag are set afterwards.
        /// </summary>
        private static Clan Create(TClan transport, IServer server)
        {
            var guid = TLConverterBase.GetBaseGUID(transport.guid);
            var balance = TLConverter.GetMoney(transport.balance, false);
            return new Clan(guid, transport.name, transport.face, balance)
            {
                Logo = transport.logo,
                Description = transport.description,
                Director = TLConverter.GetUser(transport.director, server),
                IsGamesEnabled = transport.gamesEnabled,
            };
        }

        /// <summary>
        /// The outgoing TClan carries the id, name, face, logo, description, director and games
        /// flag.
        /// </summary>
        public static TClan CreateTransport(Clan clan)
        {
            var transport = new TClan();
            transport.guid = TLConverter.PrepareGuid(clan.Id);
            transport.name = clan.Name;
            transport.face = clan.Face;
            transport.logo = clan.Logo;
            transport.description = clan.Description;
            transport.director = TLConverter.PrepareUser(clan.Director);
            transport.gamesEnabled = clan.IsGamesEnabled;
            return transport;
        }
    }
}
