/*
 * Holds the charge amount settings of a deposit page. These are the default amounts, kept as
 * currency money values, and per-currency lists of preset amounts, each set with its own enabled
 * flag. The constructor creates empty collections and fills them through the setters, so null
 * arguments throw ArgumentNullException at construction too.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage
{
    public class ChargeAmount
    {
        public ChargeAmount(IEnumerable<CurrencyMoney> defaultAmounts, Dictionary<CurrencyCode, List<decimal>> presetAmounts)
        {
            this.defaultAmounts = new List<CurrencyMoney>();
            this.presetAmounts = new Dictionary<CurrencyCode, List<decimal>>();
            SetDefaultAmounts(defaultAmounts);
            SetPresetAmounts(presetAmounts);
        }

        public bool IsDefaultAmountsEnabled { get; set; }

        private readonly List<CurrencyMoney> defaultAmounts;

        /// <summary>
        /// A read-only wrapper over the live list, so it reflects later SetDefaultAmounts calls.
        /// </summary>
        public IReadOnlyList<CurrencyMoney> DefaultAmounts => defaultAmounts.AsReadOnly();

        public bool IsPresetsEnabled { get; set; }

        private readonly Dictionary<CurrencyCode, List<decimal>> presetAmounts;

        /// <summary>
        /// The stored value lists are the same List instances passed to SetPresetAmounts, since no
        /// copy is made.
        /// </summary>
        public IReadOnlyDictionary<CurrencyCode, List<decimal>> PresetAmounts => presetAmounts;

        public void SetDefaultAmounts(IEnumerable<CurrencyMoney> amounts)
        {
            if (amounts == null)
                throw new ArgumentNullException(nameof(amounts));

            // The new amounts replace the old ones rather than being appended to them.
            defaultAmounts.Clear();
            defaultAmounts.AddRange(amounts);
        }

        public void SetPresetAmounts(Dictionary<CurrencyCode, List<decimal>> amounts)
        {
            if (amounts == null)
                throw new ArgumentNullException(nameof(amounts));

            // Clearing first makes the contents mirror the given dictionary. Its keys are already
            // unique, so Add meets no duplicate.
            presetAmounts.Clear();
            foreach (var preset in amounts)
                presetAmounts.Add(preset.Key, preset.Value);
        }
    }
}
