/*
 * Supplies the server requests for the detailed hand history of one player's rummy session, on top
 * of DetailedHandHistoryForRummyActionLogic. LoadHands asks for one page of that player's hands at
 * the table and session. LoadWinners asks for history and winners of the hands already collected
 * in hands. Both calls run asynchronously and report back through the base callbacks
 * LoadHandsCompleted and LoadHandsHistoryAndWinnersCompleted, while tableId, gameSessionId,
 * server, bean and hands come from the base class.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
    class ViewDetailedHandHistoryForRummySessionActionLogic : DetailedHandHistoryForRummyActionLogic
    {
        public ViewDetailedHandHistoryForRummySessionActionLogic(BLPlayerRummyTable pokerSession) : base(pokerSession) { }

        /// <summary>
        /// Pages are fixed at 100 records and PageNumber counts from 1: page 1 asks for records 1
        /// to 100, and page 3 for records 201 to 300. The filter object itself, not a transport
        /// made from it, is sent as the call argument.
        /// </summary>
        protected override void LoadHands()
        {
            int page = bean.PageNumber;

            // получем первую и последнюю записи, которые нужно отобразить на форме
            BLRummyHandFilter filter = new BLRummyHandFilter(server)
            {
                TableId = tableId,
                GameSessionId = gameSessionId,
                FirstRecord = (100 * (page - 1)) + 1,
                MaxCountRecord = 100,
            };

            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_PLAYER_RUMMY_HANDS_HISTORY,
                server, new object[] { filter },
                typeof(BLHandName),
                LoadHandsCompleted);
        }

        /// <summary>
        /// Only the keys currently in hands are sent, so winners are requested just for hands that
        /// are already loaded.
        /// </summary>
        protected override void LoadWinners()
        {
            BLRummyHandWinnersArgs winnersArgs = new BLRummyHandWinnersArgs(tableId, hands.Keys);
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_RUMMY_HANDS_HISTORY_AND_WINNERS,
                server,
                new object[] { winnersArgs.CreateTransport() },
                typeof(BLHandName),
                LoadHandsHistoryAndWinnersCompleted
                );
        }
    }
}
