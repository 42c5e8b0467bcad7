/*
 * Menu action on a single contest participant that opens the award dialog for the participant's
 * user. It is enabled only while that user is an enabled player, and it hands the user's name, id
 * and server to AwardPlayerActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks;
using Com.Torsatra.ServiceManager.Reports.Reports.Users;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    internal class AwardPlayerAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Give an award";
        }

        protected override string Permission
        {
            get { return "Give an award"; }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // Both methods assume the selected object is a ContestParticipant; the cast throws for
            // any other type.
            return UserHelper.IsPlayerEnabled(((ContestParticipant)selectedObject).User);
        }

        protected override void Execute(BLBase selectedObject)
        {
            BLUser playerListItem = ((ContestParticipant)selectedObject).User;
            AwardPlayerActionLogic logic =
                new AwardPlayerActionLogic(playerListItem.Name, (BLBaseGUID)playerListItem.Guid, selectedObject.Server);
            logic.Call();
        }
    }
}
