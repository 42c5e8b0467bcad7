/*
 * Holds the all-in cashout fee for a table group option of type AllInCashout. It reacts to
 * AllInCashoutOptionEnabledMessage on the shared messenger and points its help link at the all-in
 * cashout doc page. The fee is validated only while the option is checked.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.AllInCashout
{
    internal class AllInCashoutAdditionalViewModel : BasePokerTableGroupOptionViewModel
    {
        private decimal allInCashoutFee;
        
        /// <summary>
        /// Registration happens before OptionVisible is set, so an enable message is handled even
        /// if it arrives while the option is hidden.
        /// </summary>
        public AllInCashoutAdditionalViewModel(IMessenger messenger,
            bool optionVisible) : base(messenger, PokerTableGroupOptionType.AllInCashout)
        {
            messenger.Register<AllInCashoutOptionEnabledMessage>(this, OnOptionEnabledChanged);
            OptionVisible = optionVisible;
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_POKER_TABLE_ALL_IN_CASHOUT;

        public decimal AllInCashoutFee
        {
            get => allInCashoutFee;
            set => SetPropertyValue(ref allInCashoutFee, value);
        }

        /// <summary>
        /// Goes through the property setter rather than the field, so whatever SetPropertyValue
        /// does on change also runs for values set from code.
        /// </summary>
        public void SetAllInCashoutFee(decimal allInCashoutFee)
        {
            AllInCashoutFee = allInCashoutFee;
        }

        /// <summary>
        /// Both bounds are checked, and only while the option is checked.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(AllInCashoutFee))
            {
                // Both 0 and 100 are valid. For example, 100.5 fails, and so does -1, but only
                // while OptionChecked is true. While unchecked, no error is produced for any
                // value.
                if (OptionChecked && (AllInCashoutFee < 0 || AllInCashoutFee > 100))
                {
                    yield return new ValidationError("All-in cashout must be between 0 and 100", false);
                }
            }
        }
    }
}
