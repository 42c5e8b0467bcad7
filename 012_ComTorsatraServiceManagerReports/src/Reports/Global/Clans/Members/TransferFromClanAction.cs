/*
 * Opens the clan transfer window for one selected member row, with that member already chosen as
 * the counterpart. The find-member service and the transfer view model share one ClansRepository
 * and are both scoped to the member's clan.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Find.Member;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Find.Member.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Transfers.View;
using Com.Torsatra.ServiceManager.ReportsBase;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Members
{
    class TransferFromClanAction : SingleSelectionAction
    {
        protected override string Permission => "Clan transfer to member";

        public override string GetCaption() => "Transfer to member";

        /// <summary>
        /// The selected object must be a MemberReport; otherwise the cast throws
        /// InvalidCastException. The member's GUID, ID, login and balance are passed to Select
        /// before the transfer view model is built around findClanMemberViewModel. Show opens the
        /// window without blocking.
        /// </summary>
        protected override void Execute(BizLogic.BLBase selectedObject)
        {
            var repository = new ClansRepository(selectedObject.Server);
            var findClanMemberService = new FindClanMemberService(((MemberReport) selectedObject).ClanId, repository);

            var messenger = new Messenger();
            var findClanMemberViewModel = new FindClanMemberViewModel(findClanMemberService, messenger);

            MemberReport memberReport = (MemberReport) selectedObject;
            var foundClanMember = new FoundClanMember(memberReport.Guid, memberReport.MemberId, memberReport.PlayerLogin, memberReport.Balance);
            
            findClanMemberViewModel.Select(foundClanMember);

            var viewModel = new ClanTransferViewModel(memberReport.ClanId, repository, findClanMemberViewModel);
            var clanTransferWindow = new ClanTransferWindow(viewModel);
            clanTransferWindow.Show();
        }
    }
}
