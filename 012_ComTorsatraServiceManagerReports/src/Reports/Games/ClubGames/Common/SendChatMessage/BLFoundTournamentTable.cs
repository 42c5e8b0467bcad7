/*
 * Business-side record of a tournament table returned by a search, built from the transport
 * object. It keeps only the table name, which also serves as its caption.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage
{
    internal class BLFoundTournamentTable : BLBaseSMObject
    {
        private readonly string name;

        public BLFoundTournamentTable(TPokerTournamentTable transport, IServer server) : base(transport, server)
        {
            name = transport.name;
        }

        public string Name
        {
            get { return name; }
        }

        public override string GetCaption()
        {
            return name;
        }
    }
}
