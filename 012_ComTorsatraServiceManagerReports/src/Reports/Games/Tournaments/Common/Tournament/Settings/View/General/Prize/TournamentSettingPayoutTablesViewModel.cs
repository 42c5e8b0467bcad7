/*
 * Shows the payout-table picker inside the tournament settings and checks the chosen table against
 * other options. Load fills the structure-type list from the settings bean, decides which kind of
 * new table may be created and sets read-only mode. Two messenger subscriptions keep it in step
 * with other sections: time-limited changes go to the base through SetTimeLimited, and multi-entry
 * changes are stored and re-validate the selection. Validation covers only SelectedItem. It
 * requires a choice and, while multi-entry is on, a cash-by-place or cash-proportional-to-chips
 * structure.
 */
using System;
using System.Collections.Generic;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Entries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.TimeLimited;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Prize
{
    internal class TournamentSettingPayoutTablesViewModel : Tournament.PayoutTable.PayoutTablesViewModel
    {
        /// <summary>
        /// Last multi-entry state received by message and read only by ValidateProperty; it starts
        /// false, so the structure-type rule stays off until a message turns it on.
        /// </summary>
        private bool multiEntryOptionChecked;

        public TournamentSettingPayoutTablesViewModel(IMessenger messenger, PokerPayoutTableNavigationService pokerPayoutTableNavigationService)
            : base(messenger, pokerPayoutTableNavigationService)
        {
            messenger.Register<TimeLimitedOptionCheckedMessage>(this, OnTimeLimitedOptionChecked);
            messenger.Register<MultiEntryCheckedMessage>(this, OnMultiEntryOptionChecked);
        }

        private void OnTimeLimitedOptionChecked(TimeLimitedOptionCheckedMessage message)
        {
            SetTimeLimited(message.OptionChecked);
        }

        private void OnMultiEntryOptionChecked(MultiEntryCheckedMessage message)
        {
            // The flag is stored before validating so ValidateSelectedItem sees the new state;
            // turning multi-entry on can make the current selection invalid at once.
            multiEntryOptionChecked = message.OptionChecked;
            ValidateSelectedItem();
        }

        public void Load(TournamentSettingsBean bean)
        {
            SetPayoutStructureTypes(bean.PayoutStructureTypes, bean.PayoutStructureTypesDictionary);
            // Order matters: a satellite that is not Live gets Satellite even when its type is
            // Windfall, while a Live satellite falls through to the Windfall and CashByPlace
            // checks.
            if (bean.IsSatellite && bean.TourneyType != ServerConstants.TourneyTypes.Live)
            {
                SetCreatablePayoutTableType(CreatablePayoutTableType.Satellite);
            }
            else if (bean.TourneyType == ServerConstants.TourneyTypes.Windfall)
            {
                SetCreatablePayoutTableType(CreatablePayoutTableType.Windfall);
            }
            else
            {
                SetCreatablePayoutTableType(CreatablePayoutTableType.CashByPlace);
            }
            IsReadOnly = bean.IsGeneralSettingsReadOnly;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Any other property name yields no errors from this override.
            if (propertyName.Equals(nameof(SelectedItem)))
            {
                if (SelectedItem == null)
                {
                    yield return new ValidationError(Resources.VALUE_CANT_BE_EMPTY);
                }
                else
                {
                    BLBaseGUID structureType = SelectedItem.StructureType;
                    // Example: with multi-entry on, a table whose structure type is neither
                    // CashByPlace nor CashProportionalToChips yields one error; with it off, any
                    // non-null table passes.
                    if (multiEntryOptionChecked &&
                        !structureType.Equals(PayoutStructureTypes.CashByPlace) &&
                        !structureType.Equals(PayoutStructureTypes.CashProportionalToChips))
                    {
                        yield return new ValidationError("Inappropriate type of payout table. \"Cash by place\" or" +
                                                         "\"Cash proportional to chips\" must be used.");
                    }
                }
            }
        }
    }
}
