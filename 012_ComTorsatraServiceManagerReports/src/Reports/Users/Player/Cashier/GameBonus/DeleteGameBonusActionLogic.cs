/*
 * Asks the user to confirm, then sends the delete request for the GUIDs of the given bonuses
 * through the repository.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    class DeleteGameBonusActionLogic
    {
        private readonly GameBonusRepository repository;
        private readonly List<BLBaseGUID> ids;

        private const string MESSAGE = "Do you want to delete selected Game Bonus(es)?";

        public DeleteGameBonusActionLogic(GameBonusRepository repository, IEnumerable<BLGameBonus> bonuses)
        {
            this.repository = repository;
            // The ids are copied into a list once, at construction, so later changes to the source
            // sequence do not affect which bonuses are deleted.
            ids = bonuses.Select(bonus => bonus.Guid.GetBase()).ToList();
        }

        public void Call()
        {
            // Any answer other than Yes ends the call with nothing sent.
            if (MessageHelper.ShowQuestionMessageYesNo(MESSAGE) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            // The returned task is not awaited, so Call returns before the server responds.
            repository.DeleteGameBonus(ids);
        }
    }
}
