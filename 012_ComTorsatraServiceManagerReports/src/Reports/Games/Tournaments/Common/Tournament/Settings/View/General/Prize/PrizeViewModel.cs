/*
 * Groups the prize-related settings of a tournament. It creates its own payout-table view model
 * and exposes the guaranteed-prize, deal-making, knockout and bounty view models, which are
 * assigned from outside. Load passes the read-only state and the bean down to the payout tables,
 * and SetPayoutTables supplies their list. SetDefault picks the first available cash-by-place
 * table, Init selects the stored table id, and Save writes the selected table's structure type and
 * key. Save requires a selection and throws if there is none.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.DealMaking;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.GuaranteedPrize;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Knockout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Prize
{
    internal class PrizeViewModel : BaseTournamentSettingViewModel
    {
        public PrizeViewModel(IMessenger messenger, PokerPayoutTableNavigationService pokerPayoutTableNavigationService)
        {
            // Created in the constructor so it exists before Load, SetPayoutTables or Init reach
            // it.
            PayoutTablesViewModel = new TournamentSettingPayoutTablesViewModel(messenger, pokerPayoutTableNavigationService);
        }

        public TournamentSettingPayoutTablesViewModel PayoutTablesViewModel { get; }

        /// <summary>
        /// These sub view models are set externally and are neither loaded nor saved by this class.
        /// </summary>
        public GuaranteedPrizeViewModel GuaranteedPrizeViewModel { get; set; }

        public DealMakingViewModel DealMakingViewModel { get; set; }

        public SingleKnockoutViewModel SingleKnockoutViewModel { get; set; }

        public MultipleKnockoutViewModel MultipleKnockoutViewModel { get; set; }

        public BountyViewModel BountyViewModel { get; set; }

        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);

            // The nested model takes this model's read-only state after base.Load has run, then
            // loads the same bean.
            PayoutTablesViewModel.IsReadOnly = IsReadOnly;
            PayoutTablesViewModel.Load(bean);
        }

        public void SetPayoutTables(IReadOnlyList<BLPayoutStructureItem> payoutTables)
        {
            PayoutTablesViewModel.SetData(payoutTables);
        }

        public override void SetDefault()
        {
            PayoutTablesViewModel.SelectFirstAvailableCashByPlacePayoutTable();
        }

        public override void Init(BLBaseTournamentSetting tournamentSetting)
        {
            // Selection is driven by the table id stored on the setting.
            PayoutTablesViewModel.SelectedKey = tournamentSetting.PayoutTableId;
        }

        public override void Save()
        {
            PayoutTableItemViewModel payoutTableItem = PayoutTablesViewModel.SelectedItem;
            // Saving without a selected payout table stops with ArgumentNullException instead of
            // writing an empty table to the setting.
            if (payoutTableItem == null)
            {
                throw new System.ArgumentNullException(nameof(payoutTableItem));
            }

            tournamentSetting.SetPayoutTable(payoutTableItem.StructureType, payoutTableItem.Key);
        }
    }
}
