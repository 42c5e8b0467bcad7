/*
 * Menu action on a selected clan that opens the transfer window. Execute creates one
 * ClansRepository for the server of the selected object and shares it between the member search
 * service and the transfer view model, so both reach the same server. The member search view model
 * gets a new Messenger of its own.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Find.Member;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Find.Member.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Transfers.View;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Transfers
{
    internal class TransferToMemberAction : ClanAction
    {
        protected override string Permission { get; } = "Clan transfer to member";

        public override string GetCaption() => "Transfer to member";

        protected override void Execute(BLBase selectedObject)
        {
            var clansRepository = new ClansRepository(selectedObject.Server);
            var findClanMemberService = new FindClanMemberService(selectedObject.Guid, clansRepository);
            var messenger = new Messenger();
            var findClanMemberViewModel = new FindClanMemberViewModel(findClanMemberService, messenger);
            var view = new ClanTransferWindow(
                new ClanTransferViewModel(selectedObject.Guid, clansRepository, findClanMemberViewModel));
            view.Show();
        }
    }
}
