/*
 * Asks the user to confirm deleting a list of pseudonym GUIDs and, only on Yes, sends them to the
 * server through PseudonymsRepository.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Pseudonyms
{
    public class DeletePseudonymsActionLogic
    {
        private readonly List<BLBaseGUID> ids;
        private readonly IServer server;

        public DeletePseudonymsActionLogic(List<BLBaseGUID> ids, IServer server)
        {
            this.ids = ids;
            this.server = server;
        }

        public void Call()
        {
            var repository = new PseudonymsRepository(server);

            // The prompt shows the id count, so three selected rows give "Do you want to delete 3
            // pseudonyms"; any answer but Yes returns without a server call.
            bool execute = MessageHelper.ShowQuestionMessageYesNo($"Do you want to delete {this.ids.Count} pseudonyms") == DialogResult.Yes;

            if (!execute)
            {
                return;
            }

            repository.DeletePseudonyms(ids);
        }
    }
}
