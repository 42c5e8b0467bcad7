/*
 * Menu action, guarded by the Edit comp points structure permission, that opens the point
 * structure editor for the selected earn settings row. It reads the row's game group type and
 * compares it with the group constants in the server's session cache. It then builds the editor
 * logic class that matches. Several groups share one class and differ only in window title. An
 * unknown type shows a warning and opens nothing. Otherwise the editor opens with the row's name,
 * so that structure is preselected once loaded.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EarnSettings;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure
{
    class EditEarnStructureAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit point structure";
        }

        protected override string Permission
        {
            get
            {
                return "Edit comp points structure";
            }
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The selected BLBase is assumed to be a BLCpEarnSettingsItem, and the selector's
            // Selected value is taken as a BLBaseGUID; other types would throw
            // InvalidCastException.
            var item = (BLCpEarnSettingsItem) selectedObject;
            var gameGroupType = (BLBaseGUID) item.StructureType.Selected;
            // The constants come from the cache entry of the server the row belongs to, so the
            // comparisons use that server's ids.
            var gameGroups = SessionDataCache.Instance[item.Server].Constants.GameGroupTypes;
            EditEarnStructureActionLogic editEarnStructureActionLogic;
            var server = item.Server;
            // Branches are tried in order, and the first constant equal to the row's type decides
            // the editor.
            if (gameGroupType.Equals(gameGroups.CasinoGames))
            {
                editEarnStructureActionLogic = new EditEarnStructureActionLogicCasino(gameGroupType, server);
            }
            else if (gameGroupType.Equals(gameGroups.PokerGames))
            {
                editEarnStructureActionLogic = new EditEarnStructureActionLogicPoker(gameGroupType, server);
            }
            else if (gameGroupType.Equals(gameGroups.ChinesePokerGames))
            {
                editEarnStructureActionLogic = new EditChinesePokerEarnStructureActionLogic(gameGroupType, server); 
            }
            else if (gameGroupType.Equals(gameGroups.PokerSitAndGo))
            {
                // Poker sit-and-go, tournaments and live tournaments share this class and differ
                // only in the form title.
                editEarnStructureActionLogic = new EditEarnStructureActionLogicTournament(gameGroupType, server, "Poker Sit'N'Go");
            }
            else if (gameGroupType.Equals(gameGroups.PokerTournaments))
            {
                editEarnStructureActionLogic = new EditEarnStructureActionLogicTournament(gameGroupType, server, "Poker Tournaments");
            }
            else if (gameGroupType.Equals(gameGroups.PokerWindfall))
            {
                editEarnStructureActionLogic = new EditPokerWindfallEarnStructureActionLogic(gameGroupType, server, "Poker Windfalls");
            }
            else if (gameGroupType.Equals(gameGroups.ChineseWindfall))                                        
            {                                                                                                 
                // Chinese poker windfalls, sit-and-go and tournaments all use the Chinese poker
                // tournament editor, which offers buy-in values and fee ranges.
                editEarnStructureActionLogic = new EditChinesePokerTournamentEarnStructureActionLogic(gameGroupType, server, "Chinese Poker Windfalls"); 
            }
            else if (gameGroupType.Equals(gameGroups.RemoteCasinoGames))
            {
                editEarnStructureActionLogic = new EditEarnStructureActionLogicRemoteCasino(gameGroupType, server);
            }
            else if (gameGroupType.Equals(gameGroups.RemoteClubGames))
            {
                editEarnStructureActionLogic = new EditEarnStructureActionLogicRemoteClubGames(gameGroupType, server);
            }
            else if (gameGroupType.Equals(gameGroups.PokerLiveTournaments))
            {
                editEarnStructureActionLogic = new EditEarnStructureActionLogicTournament(gameGroupType, server, "Poker Live Tournaments");
            }
            else if (gameGroupType.Equals(gameGroups.RummyGames))
            {
                editEarnStructureActionLogic = new EditEarnStructureActionLogicRummy(gameGroupType, server);
            }
            else if (gameGroupType.Equals(gameGroups.ChinesePokerSitAndGo))                                            
            {                                                                                         
                editEarnStructureActionLogic = new EditChinesePokerTournamentEarnStructureActionLogic(gameGroupType, server, "Chinese Poker Sit'N'Go"); 
            }                                                                                         
            else if (gameGroupType.Equals(gameGroups.ChinesePokerTournaments))                                          
            {                                                                                         
                editEarnStructureActionLogic = new EditChinesePokerTournamentEarnStructureActionLogic(gameGroupType, server, "Chinese Poker Tournaments");   
            }                                                                                         
            else
            {
                // The warning is shown asynchronously and the method returns at once, so no form
                // opens for this type.
                MessageHelper.ShowWarningMessageAsync("Unable to open PointStructureForm. Unsupported Game Group type : " + gameGroupType);
                return;
            }

            // The name is kept so that, after the asynchronous load, the structure with exactly
            // this name becomes selected.
            editEarnStructureActionLogic.OpenForm(item.Name);
        }
    }
}
