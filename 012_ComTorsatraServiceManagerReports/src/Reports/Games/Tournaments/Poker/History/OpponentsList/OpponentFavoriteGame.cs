/*
 * Plain mutable holder for an opponent's favourite game: its name, game id, buy-in and attribute
 * strings. Nothing is validated or computed here.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
    internal class OpponentFavoriteGame
    {
        public IReadOnlyCollection<string> Attributes { get; set; }
        public Money BuyIn { get; set; }
        public BLBaseGUID GameId { get; set; }
        public string Name { get; set; }
    }
}
