/*
 * Report action that archives the selected avatar packs after a Yes/No confirmation. The
 * confirmation text differs for one pack and for several. System packs are filtered out first, and
 * the remaining ids go to AvatarsPackRepository.Archive. The task it returns is passed back to the
 * caller.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack
{
    internal class ArchiveAvatarsPackAction : SimpleReportAction<AvatarsPacksReport>
    {
        protected override string YesButtonText => "Archive";
        protected override string NoButtonText => "Cancel";

        protected override string Permission => "Archive avatars pack";

        public override string GetCaption() => "Archive pack";

        protected override IReadOnlyList<AvatarsPacksReport> GetExecutableObjects(IEnumerable<AvatarsPacksReport> objects,
            IServer server)
            => objects.Where(pack => !pack.IsSystem).ToList();

        protected override string GetSingleMessage(AvatarsPacksReport singleObject) =>
            "Archive pack immediately?\nPlayers will get their previous avatars.";

        protected override string GetMultiMessage(IReadOnlyList<AvatarsPacksReport> objects) =>
            $"Archive {objects.Count} packs immediately?\nPlayers will get their previous avatars.";

        protected override Task Execute(IReadOnlyList<AvatarsPacksReport> objects, IServer server)
        {
            var repository = new AvatarsPackRepository(server);
            // The ids of the objects passed in are sent in one Archive call.
            return repository.Archive(BLBaseExtensions.GetIdList(objects));
        }
    }
}
