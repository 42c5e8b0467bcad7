/*
 * Edits a bonus that grants a ticket to one chosen tournament. Init casts the bean and its
 * setting, builds a search presenter over the popup editor, preselects the stored tournament and
 * fills the expiry and starting-stack child controls. Save writes the selection and the child
 * values back into the same setting object. Changing the tournament notifies the bean's wallet
 * callback and refreshes the starting stack. Init must run before Save or any selection change,
 * because both use the presenter and bean it assigns.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket
{
    internal partial class TicketToSpecificTournamentControl : BasePromoBonusControl
    {
        private readonly FindTournamentView findTournamentView;
        private SpecificTicketBonusSettingBean ticketBonusSettingBean;
        private FindSingleObjectPresenter<FoundTournamentRow> findTournamentPresenter;

        public TicketToSpecificTournamentControl()
        {
            this.InitializeComponent();
            this.findTournamentView = new FindTournamentView(this.popupContainerEdit)
            {
                ObjectType = "tournaments",
            };

            this.expireDateTimeControl.SetUnreleasedBonusText("Ticket will expire");
        }

        public override void SetValidationProvider(DXValidationProvider validationProvider)
        {
            base.SetValidationProvider(validationProvider);
            this.findTournamentView.SetValidationProvider(validationProvider, "Please select tournament!");

            this.expireDateTimeControl.SetValidationProvider(validationProvider);
            this.startingStackControl.SetValidationProvider(validationProvider);
        }

        public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
        {
            this.ticketBonusSettingBean = (SpecificTicketBonusSettingBean)bean;

            this.findTournamentPresenter = new FindSingleObjectPresenter<FoundTournamentRow>
                (this.findTournamentView, this.ticketBonusSettingBean.FindTournamentService);
            this.findTournamentPresenter.EnableEmpty();

            var settings = (BLSpecificTicketBonusSetting)bean.BonusSetting;
            var tournament = settings.TournamentShortInfo;
            // Full tournament info takes priority. When only a stored id exists, the row is built
            // from the id alone.
            if (tournament != null)
            {
                this.findTournamentPresenter.Select(new FoundTournamentRow(tournament));
            }
            else if(settings.TicketTournamentId != null)
            {
                this.findTournamentPresenter.Select(new FoundTournamentRow(settings.TicketTournamentId));
            }

            // The handler is subscribed after the initial Select, so it cannot run for the
            // preselection and cannot overwrite the saved starting stack.
            this.findTournamentPresenter.SelectionChanged += this.SelectedTournamentChanged;

            this.expireDateTimeControl.Init(settings.Expiration, bean.ExpirationPeriodUnits);
            // When only the id was stored, tournament is null, so the starting stack falls back
            // only to the setting's own value.
            this.startingStackControl.Init(settings, promoRewardsBean.IsContestFinalPrize, tournament);
        }

        public override void Save()
        {
            var selectedTournament = this.findTournamentPresenter.Selected.Tournament;

            var settings = (BLSpecificTicketBonusSetting)this.ticketBonusSettingBean.BonusSetting;
            // A row without a tournament stores a null id and null info.
            settings.TicketTournamentId = selectedTournament?.Guid;
            settings.TournamentShortInfo = selectedTournament;

            // Both child controls write into this same settings object.
            this.expireDateTimeControl.UpdateSettings(settings.Expiration);

            this.startingStackControl.UpdateSettings(settings);
        }

        private void SelectedTournamentChanged()
        {
            // The wallet is null when nothing is selected. The callback may be unset, so it is
            // invoked conditionally.
            this.ticketBonusSettingBean.TournamentWalletChanged?.Invoke
            (
                this.findTournamentPresenter.Selected?.Tournament.TotalCost.Wallet
            );

            // ChangeStartingStack ignores a null tournament, so clearing the selection keeps the
            // current stack.
            this.startingStackControl.ChangeStartingStack(this.findTournamentPresenter.Selected?.Tournament);
        }
    }
}
