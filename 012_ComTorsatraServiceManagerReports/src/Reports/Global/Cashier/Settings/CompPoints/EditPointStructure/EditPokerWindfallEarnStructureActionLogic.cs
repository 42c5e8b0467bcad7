/*
 * Narrows the tournament editor to windfall structures by swapping the name caption, the game type
 * source and the seat list. Limits still come from the poker editor's own lookup.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure
{
    internal class EditPokerWindfallEarnStructureActionLogic : EditEarnStructureActionLogicTournament
    {
        private readonly PokerWindfallGamesService pokerWindfallGamesService;

        /// <summary>
        /// Cached shared dictionary instance, used only for the windfall seat lookup.
        /// </summary>
        private readonly AllDictionaries allDictionaries;
        
        public EditPokerWindfallEarnStructureActionLogic(BLBaseGUID gameGroupType, IServer server,string formText) :
            base(gameGroupType, server,formText)
        {
            allDictionaries= AllDictionaries.Instance;
            pokerWindfallGamesService=new PokerWindfallGamesService(server);
        }

        protected override string GetCaption()
        {
            return "Windfall Name";
        }

        protected override IDictionary<BLBaseGUID, string> GetGamesDictionary()
        {
            return pokerWindfallGamesService.GetGameTypesDictionary();
        }

        protected override IDictionary<BLBaseGUID, string> GetSeatsDictionary()
        {
            // Replaces the poker seat list, so a new windfall structure starts with all windfall
            // seats selected.
            return allDictionaries.GetDictionary("DYID_POKER_WINDFALL_SEATS", server);
        }
    }
}
