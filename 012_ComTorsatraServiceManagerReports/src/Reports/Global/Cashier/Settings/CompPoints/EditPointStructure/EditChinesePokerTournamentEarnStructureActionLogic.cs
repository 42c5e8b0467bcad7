/*
 * Reuses the Chinese poker editor for the Chinese poker sit-and-go, tournament and windfall
 * groups. It passes Buy-In as the min/max label, offers BuyInValues instead of point scores, and
 * titles the ranges panel Fee. Game types come from a ChinesePokerTournamentGamesService made in
 * the constructor instead of the session cache. Seats, loading and saving stay as in the base
 * class.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure
{
    class EditChinesePokerTournamentEarnStructureActionLogic : EditChinesePokerEarnStructureActionLogic
    {
        private readonly ChinesePokerTournamentGamesService chinesePokerTournamentGamesService;

        public EditChinesePokerTournamentEarnStructureActionLogic(BLBaseGUID gameGroupType, IServer server, string formText)
            : base(gameGroupType, server, formText, "Buy-In")
        {
            // Created here so GetGamesDictionary can use it later, when OpenForm fills the form or
            // a new structure is made.
            this.chinesePokerTournamentGamesService = new ChinesePokerTournamentGamesService(server);
        }

        protected override void InitControls()
        {
            ChinesePokerFilterControl filterControl = new ChinesePokerFilterControl();
            filterControl.SetEntityNameText("Tournament Name");
            filterControl.SetNameMask(chars50Mask);
            filterControl.MinMaxControl.SetGroupText(this.minMaxGroupName);
            filterControl.MinMaxControl.SetMinMaxValues(BuyInValues);
            filterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            form.AddFilterControl(filterControl);
            InitRangesControl("Fee", "Fee", "Fee", "Fee");
        }

        protected override IDictionary<BLBaseGUID, string> GetGamesDictionary()
        {
            return chinesePokerTournamentGamesService.GetGameTypesDictionary();
        }
    }
}
