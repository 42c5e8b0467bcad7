/*
 * Deletes the selected avatar packs after a confirmation dialog with Delete and Cancel buttons.
 * System packs are filtered out before anything runs. There is one wording for a single pack and
 * another, with a count, for several. Execute passes the pack IDs to the repository in one Delete
 * call and returns its task.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using static Com.Torsatra.ServiceManager.BizLogic.BLBaseExtensions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack
{
    internal class DeleteAvatarPackAction : SimpleReportAction<AvatarsPacksReport>
    {
        protected override string YesButtonText => "Delete";
        protected override string NoButtonText => "Cancel";
        protected override string Permission => "Delete avatars pack";

        public override string GetCaption()
        {
            return "Delete pack";
        }

        protected override IReadOnlyList<AvatarsPacksReport> GetExecutableObjects(IEnumerable<AvatarsPacksReport> objects, IServer server)
        {
            // System packs are dropped here, so selecting three packs of which one is a system
            // pack leaves two to delete.
            return objects.Where(pack => !pack.IsSystem).ToList();
        }

        protected override string GetSingleMessage(AvatarsPacksReport singleObject)
        {
            return "Delete pack permanently?\n" +
                   "Action cannot be reversed.\n" +
                   "Players will get their previous avatars.";
        }

        protected override string GetMultiMessage(IReadOnlyList<AvatarsPacksReport> objects)
        {
            // The count is taken from the list passed in, not from the original selection.
            return $"Delete {objects.Count} packs permanently?\n" +
                   $"Action cannot be reversed.\n" +
                   $"Players will get their previous avatars.";
        }

        protected override Task Execute(IReadOnlyList<AvatarsPacksReport> objects, IServer server)
        {
            var repository = new AvatarsPackRepository(server);
            return repository.Delete(objects.GetIdList());
        }
    }
}
