/*
 * Turns a link chosen on a selected bot object into navigation to a report: Goto picks a helper by
 * link key, and the helper casts the first selected object, looks up the target report node by
 * descriptor type on that object's server, writes the object's id into the node's own filter and
 * hands node and filter to controller.DoGoTo. Unknown keys and report nodes that are not found
 * both end with no navigation.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.BotExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.BotExplorer.CasinoGames;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.BotExplorer.PokerGames;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RoundsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;
using System.Collections.Generic;
using System.Linq;


namespace Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers
{
    /// <summary>
    /// External links manager of the controller of Bots.
    /// </summary>
    internal class BLBotControlerLinksManager : BLBaseControllerLinksManager
    {
        #region Constructors

        public BLBotControlerLinksManager(BLBotControler controller) : base(controller) { }

        #endregion

        #region Base overrides

        /// <inheritdoc/>
        public override void Goto(IReadOnlyList<BizLogic.BLBase> objects, string linkKey)
        {
            // Keys are compared as exact, case-sensitive strings; any other key matches no case
            // and nothing happens.
            switch (linkKey)
            {
                case "Hands":
                {
                    GoToHands(objects);
                    break;
                }
                case "Rounds":
                {
                    GoToRounds(objects);
                    break;
                }
            }
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Opens the hands history that belongs to the selected poker table object. 
        /// </summary>
        /// <param name="objectsList"> The list of objects. </param>
        private void GoToHands(IReadOnlyList<BizLogic.BLBase> objectsList)
        {
            // Only the first selected object is used; First throws on an empty list, and the cast
            // throws if that object is not a BLBotPokerTable.
            var pokerTable = (BLBotPokerTable)objectsList.First();

            BLReportNode botPokerHistory = controller.GetNodeById(typeof(BotPokerHandDescriptor), pokerTable.Server);

            // A null node means the report was not found for this server, so the link silently
            // does nothing.
            if (botPokerHistory is { })
            {
                var filter = (BLBotPokerHandFilter)botPokerHistory.Filter;

                // TableId is overwritten on the node's own filter, so a table id from an earlier
                // link does not carry over.
                filter.TableId = pokerTable.Guid;

                controller.DoGoTo(botPokerHistory, filter);
            }
        }

        /// <summary>
        /// Opens the rounds history that belongs to the selected game session object. 
        /// </summary>
        /// <param name="objectsList"> The list of objects. </param>
        private void GoToRounds(IReadOnlyList<BizLogic.BLBase> objectsList)
        {
            var gameSession = (BLBotSlotMachineSession)objectsList.First();

            BLReportNode gameRounds = controller.GetNodeById(typeof(GameRoundDescriptor), gameSession.Server);

            if (gameRounds is { })
            {
                var filter = (BLGameRoundFilter)gameRounds.Filter;

                // SessionIds is replaced by a new list holding only this session's id, so rounds
                // are limited to that single session.
                filter.SessionIds = new BizLogic.BLGUIDList(gameSession.GameSessionId);

                controller.DoGoTo(gameRounds, filter);
            }
        }

        #endregion Private functions
    }
}
