/*
 * Reuses the poker editor for tournament structures, changing only the label texts, the range
 * values and where the game types come from. Bean creation and the load and store steps are
 * inherited. Its range box is captioned "Buy-In", and the name caption comes from the virtual
 * GetCaption so the windfall editor can rename it.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure
{
    internal class EditEarnStructureActionLogicTournament : EditEarnStructureActionLogicPoker
    {
        /// <summary>
        /// Source of the game types shown in the filter and used to fill a new structure through
        /// the overridden GetGamesDictionary.
        /// </summary>
        private readonly PokerTournamentGamesService pokerTournamentGamesService;

        public EditEarnStructureActionLogicTournament(BLBaseGUID gameGroupType, IServer server,string formText) :
            base(gameGroupType, server,formText, "Buy-In")
        {
            pokerTournamentGamesService = new PokerTournamentGamesService(server);
        }

        protected override void InitControls()
        {
            PokerFilterControl pokerFilterControl = new PokerFilterControl();
            pokerFilterControl.SetEntityNameText(GetCaption());
            pokerFilterControl.SetNameMask(chars50Mask);
            pokerFilterControl.MinMaxControl.SetGroupText(minMaxGroupName);
            // Buy-in values replace the big blind values used by the poker editor.
            pokerFilterControl.MinMaxControl.SetMinMaxValues(BuyInValues, 0);
            pokerFilterControl.Dock = System.Windows.Forms.DockStyle.Fill;

            form.AddFilterControl(pokerFilterControl);

            InitRangesControl("Fee", "Fee", "Fee", "Fee");
        }

        protected override IDictionary<BLBaseGUID, string> GetGamesDictionary()
        {
            return pokerTournamentGamesService.GetGameTypesDictionary();
        }

        protected virtual string GetCaption()
        {
            return "Tournament Name";
        }
    }
}
