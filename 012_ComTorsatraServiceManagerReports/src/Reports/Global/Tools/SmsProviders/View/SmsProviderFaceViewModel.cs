/*
 * Shows one face's SMS settings for a provider in one of three modes, chosen by constructor: fixed
 * literal values with no config, a read-only comparison of a new config against an old one that
 * flags the enabled switch and each changed property, and an editable view that also turns the
 * face's statistics into chart series and an error text. In editable mode, a change to the Enabled
 * editor goes through OnEnabledChanging, which may ask the user to confirm and can cancel the
 * change. Save writes IsEnabled and every property value back into the config held since
 * construction. SmsProviderPropertyViewModel carries one key/value row plus a changed flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using DevExpress.Mvvm;
using DevExpress.Xpf.Editors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders.View
{
    public class SmsProviderFaceViewModel : BaseValidateViewModel
    {
        /// <summary>
        /// The config this face was built from; Save writes into it, and the confirmation dialogs
        /// read its Face.
        /// </summary>
        private readonly SmsProviderFaceConfig config;
        /// <summary>
        /// Name of the provider being edited, compared with currentFaceProvider to decide which
        /// confirmation to show.
        /// </summary>
        private readonly string editableProvider;
        /// <summary>
        /// Name of the provider that serves this face now, or null when none does; null or empty
        /// turns off all confirmations.
        /// </summary>
        private readonly string currentFaceProvider;
        private bool isEnabled;

        /// <summary>
        /// Fills the display properties from literal values only; it sets no config, provider names
        /// or command.
        /// </summary>
        public SmsProviderFaceViewModel()
        {
            Face = "ygs";
            IsEnabled = true;
            Properties = new[] {new SmsProviderPropertyViewModel("login", "admin"), new SmsProviderPropertyViewModel("password", "Admin")};
            TotalStatistics = new[]
            {
                new Statistics("Successes", new[]{new CountPerDate(new DateTime(2023, 1, 1), 1), new CountPerDate(new DateTime(2023, 1, 2), 2),new CountPerDate(new DateTime(2023, 1, 3), 3)}),
                new Statistics("Failures", new[] {new CountPerDate(new DateTime(2023, 1, 1), 3), new CountPerDate(new DateTime(2023, 1, 2), 2), new CountPerDate(new DateTime(2023, 1, 3), 1)})
            };
            Errors = FormatErrors(new[]
            {
                new SmsProviderError(DateTime.Now, "****1234", "unknown error"),
                new SmsProviderError(DateTime.UtcNow, "****5678", "not enougth money"),
                new SmsProviderError(DateTime.Now, "****1234", "unknown error"),
                new SmsProviderError(DateTime.UtcNow, "****5678", "not enougth money")
            });
        }

        /// <summary>
        /// Read-only comparison mode: TotalStatistics, StatisticsByCategory, Errors and
        /// EnabledChangingCommand stay null here.
        /// </summary>
        public SmsProviderFaceViewModel(SmsProviderFaceConfig newConfig, SmsProviderFaceConfig oldConfig)
        {
            config = newConfig;
            IsReadOnly = true;

            Face = newConfig.Face;
            IsEnabled = newConfig.Enabled;
            // Asks the old config whether its Enabled differs from the new value, so the view can
            // mark the switch as changed.
            IsEnabledChanged = oldConfig.IsEnabledChanged(newConfig.Enabled);
            Properties = newConfig.Properties.Select(property => CreatePropertyViewModel(property, oldConfig)).ToList();
        }

        /// <summary>
        /// Builds a read-only row whose IsChanged comes from checking the new key/value pair
        /// against the old config.
        /// </summary>
        private static SmsProviderPropertyViewModel CreatePropertyViewModel(
            KeyValuePair<string, string> property,
            SmsProviderFaceConfig oldConfig
        )
        {
            var propertyChanged = oldConfig.IsPropertyChanged(property.Key, property.Value);
            return new SmsProviderPropertyViewModel(property.Key, property.Value, propertyChanged)
            {
                IsReadOnly = true
            };
        }

        public SmsProviderFaceViewModel(SmsProviderFaceConfig config, SmsProviderFaceStatistics statistics, string editableProvider, string currentFaceProvider)
        {
            this.config = config;
            this.editableProvider = editableProvider;
            this.currentFaceProvider = currentFaceProvider;
            Face = config.Face;
            IsEnabled = config.Enabled;
            // Bound to the editor's value-changing event, so the new value can be vetoed before
            // IsEnabled changes.
            EnabledChangingCommand = new DelegateCommand<EditValueChangingEventArgs>(OnEnabledChanging);
            Properties = config.Properties.Select(property => new SmsProviderPropertyViewModel(property.Key, property.Value)).ToList();
            // A day's success total is the sum of all source counters for that day, so counters 2
            // and 1 give 3; failures are already one number per day.
            var successes = statistics.DayStatistics.Select(day => new CountPerDate(day.DayStarted, day.Successes.Sum(counter => counter.Count)));
            var failures = statistics.DayStatistics.Select(day => new CountPerDate(day.DayStarted, day.Failures));
            TotalStatistics = new[]
            {
                new Statistics("Successes", successes), new Statistics("Failures", failures)
            };
            // Flattens each day's success counters into source/count items and groups them by
            // source name, giving one series per source: day 1 with A=2 and B=1 plus day 2 with
            // A=3 give A: [2, 3] and B: [1].
            StatisticsByCategory = statistics.DayStatistics.SelectMany(day => day.Successes.Select(counter => new {counter.SourceName, Count = new CountPerDate(day.DayStarted, counter.Count)}))
                .GroupBy(stat => stat.SourceName).Select(grouping => new Statistics(grouping.Key, grouping.Select(source => source.Count))).ToArray();
            Errors = FormatErrors(statistics.Errors);
        }

        public string Face { get; }

        public bool IsEnabled
        {
            get => isEnabled;
            set => SetPropertyValue(ref isEnabled, value);
        }

        public bool IsEnabledChanged { get; set; }

        public ICommand<EditValueChangingEventArgs> EnabledChangingCommand { get; }

        public IReadOnlyList<SmsProviderPropertyViewModel> Properties { get; }

        public IReadOnlyList<Statistics> TotalStatistics { get; }

        public IReadOnlyList<Statistics> StatisticsByCategory { get; }

        public string Errors { get; }

        /// <summary>
        /// Runs before the editor commits a new Enabled value; setting IsCancel and Handled keeps
        /// the old value.
        /// </summary>
        private void OnEnabledChanging(EditValueChangingEventArgs args)
        {
            // NewValue must be a bool; the cast throws otherwise.
            var newValue = (bool) args.NewValue;
            if (string.IsNullOrEmpty(currentFaceProvider))
            {
                return;
            }

            // Turning off the provider that serves this face needs confirmation, and any result
            // other than the confirm button cancels.
            if (!newValue && currentFaceProvider == editableProvider)
            {
                var result = MessageDialog.Show(
                    $"You are disabling SMS notifications for {config.Face}.\r\n" +
                    "Features that use SMS message to send a confirmation code will stop working, e.g. phone confirmation.",
                    "Disable SMS",
                    MessageBoxIcon.Question,
                    true,
                    new[] {"Disable SMS", "Cancel"}
                );
                if (result != "Disable SMS")
                {
                    args.IsCancel = true;
                    args.Handled = true;
                }
            }

            // Turning on this provider while another one serves the face means switching providers
            // on save, so the user must confirm. This check and the one above never both apply,
            // because one needs false and the other needs true.
            if (newValue && currentFaceProvider != editableProvider)
            {
                var result = MessageDialog.Show(
                    $"{config.Face} uses '{currentFaceProvider}' to send SMS notifications.\r\n" +
                    $"Change provider to '{editableProvider}' on save?",
                    "Change provider",
                    MessageBoxIcon.Question,
                    true,
                    new[] {"Change provider", "Cancel"}
                );
                if (result != "Change provider")
                {
                    args.IsCancel = true;
                    args.Handled = true;
                }
            }
        }

        /// <summary>
        /// Each error becomes two lines, date with masked phone and then the text, and a blank line
        /// separates errors; no errors gives an empty string.
        /// </summary>
        private string FormatErrors(IEnumerable<SmsProviderError> errors)
        {
            var strings = errors.Select(error => new
            {
                DateTime = error.Date,
                Phone = error.MaskedPhone,
                Text = error.Text
            }).Select(error => $"{error.DateTime}, phone '{error.Phone}'{Environment.NewLine}Error: '{error.Text}'");
            return string.Join($"{Environment.NewLine}{Environment.NewLine}", strings);
        }

        /// <summary>
        /// Copies the switch and each property value into the config, by key.
        /// SmsProviderViewModel.Save calls this for every face before it updates the repository.
        /// </summary>
        public void Save()
        {
            config.Enabled = IsEnabled;
            foreach (var property in Properties)
            {
                config.SetPropertyValue(property.Key, property.Value);
            }
        }
    }

    /// <summary>
    /// One key/value row for the property list; IsChanged stays false unless the three-argument
    /// constructor sets it.
    /// </summary>
    public class SmsProviderPropertyViewModel : ItemViewModel<string>
    {
        public SmsProviderPropertyViewModel(string key, string value)
            : base(key, value, true, true)
        {
        }

        public SmsProviderPropertyViewModel(string key, string value, bool isChanged)
            : base(key, value, true, true)
        {
            IsChanged = isChanged;
        }

        public bool IsChanged { get; }
    }
}
