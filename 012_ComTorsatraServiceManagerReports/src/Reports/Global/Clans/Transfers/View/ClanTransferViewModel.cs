/*
 * Backs the clan transfer window: it loads the clan's balance, checks the entered amount against
 * either the clan's or the selected member's balance, and on save sends a transfer for the
 * selected member. The member search is a separate view model passed in, and this class reads only
 * its SelectedItem. Positive amounts are checked against ClanBalance, which stays 0 until Load
 * completes, so Load has to finish first for that check to mean anything.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Find.Member.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Transfers.View
{
    internal class ClanTransferViewModel : AsyncValidateSaveViewModel, IAsyncLoadViewModel
    {
        private readonly BLBaseGUID clanId;
        private readonly ClansRepository repository;

        private decimal clanBalance;
        private decimal amount;
        private string comment;

        public ClanTransferViewModel(
            BLBaseGUID clanId,
            ClansRepository repository,
            FindClanMemberViewModel findClanMemberViewModel)
        {
            this.clanId = clanId;
            this.repository = repository;
            FindClanMemberViewModel = findClanMemberViewModel;
        }

        public decimal ClanBalance
        {
            get => clanBalance;
            set => SetPropertyValue(ref clanBalance, value);
        }

        public FindClanMemberViewModel FindClanMemberViewModel { get; }

        public decimal Amount
        {
            get => amount;
            set => SetPropertyValue(ref amount, value);
        }

        public string Comment
        {
            get => comment;
            set => SetPropertyValue(ref comment, value);
        }

        /// <summary>
        /// Expects the repository response to hold exactly one clan, since Single throws otherwise.
        /// IsLoading is true while the request runs.
        /// </summary>
        public async Task Load()
        {
            IsLoading = true;

            var response = await repository.GetClan(clanId);
            var clan = response.Objects.Cast<Clan>().Single();
            ClanBalance = clan.Balance!.Value;

            IsLoading = false;
        }

        /// <summary>
        /// The sign of Amount picks the check: a positive amount is limited by the clan balance, a
        /// negative one by the member's balance in absolute value. Example: with ClanBalance 100,
        /// an Amount of 150 fails. An Amount of -30 with a member balance of 20 fails because 30
        /// &gt; 20.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(Amount))
            {
                if (Amount == 0)
                {
                    yield return new ValidationError("Amount can't be zero");
                }

                if (Amount > 0 && Amount > ClanBalance)
                {
                    yield return new ValidationError("Amount must be less than or equal to Clan balance");
                }

                if (Amount < 0 && FindClanMemberViewModel.SelectedItem != null)
                {
                    // Compared against the selected member's balance; a missing member is
                    // reported by FindClanMemberViewModel.
                    if (-Amount > FindClanMemberViewModel.SelectedItem.Balance!.Value)
                    {
                        yield return new ValidationError("Amount must be less than or equal to Member balance");
                    }
                }
            }
        }

        /// <summary>
        /// Sends the selected member's id together with Amount and Comment as entered. The base
        /// class learns whether it worked through result.IsLoaded.
        /// </summary>
        protected override async Task Save()
        {
            var args = new MakeClanTransferArgs(FindClanMemberViewModel.SelectedItem.Id, Amount, Comment);
            var result = await repository.MakeClanTransfer(args);
            OnSave(result.IsLoaded);
        }
    }
}
