/*
 * Gives an award to the players behind rows selected in any of several reports. GetPlayerGuid and
 * GetPlayerName map each supported row type (player summary, award, mailing list, poker hand,
 * hand-history statistics, tournament players, jackpot adjustment) to a player id and a name. Both
 * throw ArgumentOutOfRangeException for any other type. CheckState enables the action when at
 * least one row yields a non-null id. Execute collects the distinct ids and starts
 * AwardPlayerActionLogic, with a name for a single player or with the id list for several.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.GameStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.JackpotAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors", Justification = "Needed for internal construction.")]
    internal class AwardPlayerMultiAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Give an award";
        }

        protected override string Permission
        {
            get { return "Give an award"; }
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // Select is lazy and Any stops at the first non-null id, so rows after that one are
            // never mapped and cannot throw. An empty selection gives false.
            IEnumerable<BLBaseGUID> playerGuids = selectedObjects.Select(GetPlayerGuid);
            return playerGuids.Any(playerGuid => playerGuid != null);
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            var playersGuids = new List<BLBaseGUID>();
            // Null ids and duplicates are skipped, so a player chosen in several rows is awarded
            // once; for example, rows for players A, A and B give [A, B].
            foreach (BLBase selectedObject in selectedObjects)
            {
                BLBaseGUID guid = GetPlayerGuid(selectedObject);
                if ((guid != null) && (!playersGuids.Contains(guid)))
                {
                    playersGuids.Add(guid);
                }
            }

            // Exactly one distinct player uses the constructor that takes a name; when no row
            // yields an id, nothing happens.
            if (playersGuids.Count == 1)
            {
                // The name is always read from the first selected row, whatever row supplied the
                // kept id.
                string playerName = GetPlayerName(selectedObjects.First());
                var actionLogic = new AwardPlayerActionLogic(playerName, playersGuids.First(), server);
                actionLogic.Call();
            }
            else if (playersGuids.Count > 0)
            {
                var actionLogic = new AwardPlayerActionLogic(playersGuids, server);
                actionLogic.Call();
            }
        }

        /// <summary>
        /// Tests the row types in the same order as GetPlayerGuid and returns at the first match. A
        /// null obj reaches the throw and fails at obj.GetType() with NullReferenceException.
        /// </summary>
        private static string GetPlayerName(BLBase obj)
        {
            BLPlayerSummaryInfo playerSummaryInfo = obj as BLPlayerSummaryInfo;
            if (playerSummaryInfo != null)
            {
                return playerSummaryInfo.Account.ToString();
            }

            BLPlayerAward playerAward = obj as BLPlayerAward;
            if (playerAward != null)
            {
                return playerAward.PlayerLink.ToString();
            }

            BLMailingListRecord mailingListRecord = obj as BLMailingListRecord;
            if (mailingListRecord != null)
            {
                return mailingListRecord.Login.ToString();
            }

            BLPlayerPokerHand playerHand = obj as BLPlayerPokerHand;
            if (playerHand != null)
            {
                return playerHand.Gamer;
            }
            
            BasePokerStatisticsHandHistoryReport basePokerStatisticsHandHistoryReport = obj as BasePokerStatisticsHandHistoryReport;
            if (basePokerStatisticsHandHistoryReport != null)
            {
                return basePokerStatisticsHandHistoryReport.GamerLogin;
            }
            
            BLBaseTournamentPlayers tournamentPlayers = obj as BLBaseTournamentPlayers;
            if (tournamentPlayers != null)
            {
                return tournamentPlayers.Login.ToString();
            }
            
            BLJackpotAdjustments jackpotAdjustments = obj as BLJackpotAdjustments;
            if (jackpotAdjustments != null)
            {
                // For jackpot adjustments the name is the admin's, and GetPlayerGuid takes the id
                // from the Creator.
                return jackpotAdjustments.AdminName.ToString();
            }

            throw new ArgumentOutOfRangeException("obj", string.Format("Unknown selected object's type: {0}", obj.GetType()));
        }

        /// <summary>
        /// Can return null, as for a jackpot adjustment without a Creator; both callers skip null
        /// ids.
        /// </summary>
        private static BLBaseGUID GetPlayerGuid(BLBase obj)
        {
            BLPlayerSummaryInfo playerSummaryInfo = obj as BLPlayerSummaryInfo;
            if (playerSummaryInfo != null)
            {
                // Only this branch casts its id to BLBaseGUID; the other branches return theirs
                // directly.
                return (BLBaseGUID) playerSummaryInfo.Account.Guid;
            }

            BLPlayerAward playerAward = obj as BLPlayerAward;
            if (playerAward != null)
            {
                return playerAward.PlayerLink.Guid;
            }

            BLMailingListRecord mailingListRecord = obj as BLMailingListRecord;
            if (mailingListRecord != null)
            {
                return mailingListRecord.Login.Guid;
            }
            
            BLPlayerPokerHand playerHand = obj as BLPlayerPokerHand;
            if (playerHand != null)
            {
                return playerHand.GamerID;
            }
            
            BasePokerStatisticsHandHistoryReport basePokerStatisticsHandHistoryReport = obj as BasePokerStatisticsHandHistoryReport;
            if (basePokerStatisticsHandHistoryReport != null)
            {
                return basePokerStatisticsHandHistoryReport.GamerId;
            }

            BLBaseTournamentPlayers tournamentPlayers = obj as BLBaseTournamentPlayers;
            if (tournamentPlayers != null)
            {
                return tournamentPlayers.Login.Guid;
            }
            
            BLJackpotAdjustments jackpotAdjustments = obj as BLJackpotAdjustments;
            if (jackpotAdjustments != null)
            {
                BLGamer admin = jackpotAdjustments.Creator;
                // A missing Creator gives null instead of throwing, so that row adds no player.
                return admin == null ? null : admin.UserId;
            }

            throw new ArgumentOutOfRangeException("obj", string.Format("Unknown selected object's type: {0}", obj.GetType()));
        }
    }
}
