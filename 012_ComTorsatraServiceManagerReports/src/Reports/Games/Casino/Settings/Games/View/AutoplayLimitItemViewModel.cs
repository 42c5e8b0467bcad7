/*
 * Adds an enabled checkbox to the autoplay value editor for one win or loss limit, and turns the
 * edit back into a CasinoAutoplayLimit.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.View
{
    public class AutoplayLimitItemViewModel : AutoplayItemViewModel
    {
        private bool isChecked;

        /// <summary>
        /// The base constructor parses limit.Limits, and currency display is switched on for limit
        /// amounts.
        /// </summary>
        public AutoplayLimitItemViewModel(CasinoAutoplayLimit limit)
            : base(limit.Limits)
        {
            IsChecked = limit.Enabled;
            ShowCurrency = true;
        }

        public AutoplayLimitItemViewModel()
        {
        }

        public bool IsChecked
        {
            get => isChecked;
            set => SetPropertyValue(ref isChecked, value);
        }

        public CasinoAutoplayLimit GetLimit()
        {
            // The limit is handed the live value collection itself, not a copy.
            return new CasinoAutoplayLimit(IsChecked, GetValues());
        }

        /// <summary>
        /// Replaces the base rule: empty text is an error only while the limit is checked.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(ValueString))
            {
                if (IsChecked && string.IsNullOrEmpty(ValueString))
                {
                    yield return new ValidationError("Value can't be empty");
                }
            }
        }
    }
}
