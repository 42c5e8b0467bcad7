/*
 * View model for the ante option of a poker table group. It holds the chosen ante and a list of
 * selectable ante items, and it checks the ante only when the option is checked.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.Settings.View
{
    internal class AnteAdditionalViewModel : BasePokerTableGroupOptionViewModel
    {
        private ObservableCollection<ItemViewModel<decimal>> anteList;

        private decimal ante;

        public AnteAdditionalViewModel(IMessenger messenger) : base(messenger, PokerTableGroupOptionType.Ante)
        {
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_POKER_TABLE_ANTE;

        public ObservableCollection<ItemViewModel<decimal>> AnteList
        {
            get => anteList;
            set => SetPropertyValue(ref anteList, value);
        }

        public decimal Ante
        {
            get => ante;
            set => SetPropertyValue(ref ante, value);
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Only a checked option is validated, and only an ante of exactly 0 counts as missing.
            // Any other property name yields no error.
            if (propertyName == nameof(Ante) && OptionChecked && Ante == 0)
            {
                yield return new ValidationError("Ante required");
            }
        }
    }
}
