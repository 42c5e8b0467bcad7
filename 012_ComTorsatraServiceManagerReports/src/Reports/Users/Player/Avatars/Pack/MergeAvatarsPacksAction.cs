/*
 * Merges several selected avatar packs into one after confirmation. System packs are excluded, and
 * the action is enabled only while at least two non-system packs remain. The confirmation names
 * the first pack in the list as the one that receives all avatars. Execute sends the IDs, in list
 * order, to the repository's Merge call and returns its task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using static Com.Torsatra.ServiceManager.BizLogic.BLBaseExtensions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack
{
    internal class MergeAvatarsPacksAction : SimpleReportAction<AvatarsPacksReport>
    {
        protected override string YesButtonText => "Merge";
        protected override string NoButtonText => "Cancel";
        protected override string Permission => "Merge avatars packs";

        public override string GetCaption()
        {
            return "Merge packs";
        }

        /// <summary>
        /// Calls First before filtering, so the selection must not be empty. Example: two regular
        /// packs plus one system pack give a count of two, which enables the action; one regular
        /// pack plus one system pack does not.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            var reports = selectedObjects.Cast<AvatarsPacksReport>();
            var server = selectedObjects.First().Server;
            var executableObjects = GetExecutableObjects(reports, server);
            return executableObjects.Count > 1;
        }

        protected override IReadOnlyList<AvatarsPacksReport> GetExecutableObjects(IEnumerable<AvatarsPacksReport> objects, IServer server)
        {
            return objects.Where(pack => !pack.IsSystem).ToList();
        }

        protected override string GetSingleMessage(AvatarsPacksReport singleObject)
        {
            // Never needed here, because CheckState requires at least two packs; reaching it
            // throws.
            throw new NotSupportedException();
        }

        protected override string GetMultiMessage(IReadOnlyList<AvatarsPacksReport> objects)
        {
            // The target pack shown is simply the first element of the filtered list. The same
            // list order reaches Merge through GetIdList.
            var packName = objects.First().AvatarsPackName;
            return "Merge selected packs?\n" +
                   $"All avatars will be added to '{packName}'. Other packs will be deleted.\n"
                   + "Player avatars will not change.";
        }

        protected override Task Execute(IReadOnlyList<AvatarsPacksReport> objects, IServer server)
        {
            var repository = new AvatarsPackRepository(server);
            return repository.Merge(objects.GetIdList());
        }
    }
}
