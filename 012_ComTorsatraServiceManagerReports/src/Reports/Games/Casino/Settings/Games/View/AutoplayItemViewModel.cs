/*
 * View model that edits a list of integers as comma-separated text. Setting ValueString clears the
 * backing collection and parses the text into it again, and GetValues returns that same
 * collection. A collection passed in from a model is therefore changed in place.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.View
{
    public class AutoplayItemViewModel : BaseValidateViewModel
    {
        private readonly ICollection<int> valueCollection;
        private string valueString;
        private bool showCurrency;

        public AutoplayItemViewModel(ICollection<int> valueCollection)
        {
            // Setting ValueString runs a reparse into this same collection, so [5,10] becomes
            // "5,10" and then comes back as [5,10].
            this.valueCollection = valueCollection ?? new List<int>();
            ValueString = string.Join(",", this.valueCollection);
            ShowCurrency = false;
        }

        /// <summary>
        /// ValueString stays null here and no parse runs, so the collection starts out empty.
        /// </summary>
        public AutoplayItemViewModel()
        {
            valueCollection = new List<int>();
        }

        public string ValueString
        {
            get => valueString;
            set
            {
                if (SetPropertyValue(ref valueString, value))
                {
                    UpdateValueCollection();
                }
            }
        }

        public bool ShowCurrency
        {
            get => showCurrency;
            set => SetPropertyValue(ref showCurrency, value);
        }

        public ICollection<int> GetValues()
        {
            return valueCollection;
        }

        /// <summary>
        /// Entries that fail int.TryParse are dropped without notice, and leading spaces are
        /// accepted; "10, 20,x" gives [10,20].
        /// </summary>
        private void UpdateValueCollection()
        {
            valueCollection.Clear();
            foreach (string valueIndication in ValueString.Split(','))
            {
                if (int.TryParse(valueIndication, out int num))
                {
                    valueCollection.Add(num);
                }
            }
        }

        /// <summary>
        /// Only empty text counts as an error; text such as "abc" passes and leaves the collection
        /// empty.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(ValueString))
            {
                if (string.IsNullOrEmpty(ValueString))
                {
                    yield return new ValidationError("Value can't be empty");
                }
            }
        }
    }
}
