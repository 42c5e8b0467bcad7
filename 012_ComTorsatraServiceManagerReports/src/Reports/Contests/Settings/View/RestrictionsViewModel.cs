/*
 * Edits contest restrictions: the faces a contest is available on, player-filter visibility, a
 * hidden flag, how long an inactive contest stays shown, and priority. Init fills the period-type
 * list, then SetDefault or OnLoad populates the values, and Save writes them into a
 * ContestSetting. When hidden, the show period is forced to fixed values on load and saved as zero
 * with no type.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View
{
    internal class RestrictionsViewModel : BaseValidateViewModel
    {
        private bool visibleOnlyByPlayerFilterEnabled;
        private bool visibleOnlyByPlayerFilter;

        private bool hiddenContest;
        private bool showContest;
        private int showContestPeriod;
        private ObservableCollection<ItemViewModel<ShowInactiveContestsPeriodType>> showContestPeriodTypes;
        private ShowInactiveContestsPeriodType showContestPeriodType;

        private int priority;

        public RestrictionsViewModel(GroupedMultiSelectViewModel<string> facesViewModel)
        {
            this.Faces = facesViewModel;
        }

        public GroupedMultiSelectViewModel<string> Faces { get; }

        public bool VisibleOnlyByPlayerFilterEnabled
        {
            get => this.visibleOnlyByPlayerFilterEnabled;
            set
            {
                // Turning the feature off also clears VisibleOnlyByPlayerFilter, so the flag can
                // never stay true while unavailable.
                if (this.SetPropertyValue(ref this.visibleOnlyByPlayerFilterEnabled, value))
                {
                    this.OnVisibleOnlyByPlayerFilterEnabledChanged();
                }
            }
        }

        public bool VisibleOnlyByPlayerFilter
        {
            get => this.visibleOnlyByPlayerFilter;
            set => this.SetPropertyValue(ref this.visibleOnlyByPlayerFilter, value);
        }

        public bool HiddenContest
        {
            get => this.hiddenContest;
            set => this.SetPropertyValue(ref this.hiddenContest, value);
        }


        #region ContestInfoPeriod

        public bool ShowContest
        {
            get => this.showContest;
            set
            {
                if (this.SetPropertyValue(ref this.showContest, value))
                {
                    // The period error depends on ShowContest, so it is rechecked on every change.
                    this.OnShowContestChanged();
                }
            }
        }

        public int ShowContestPeriod
        {
            get => this.showContestPeriod;
            set => this.SetPropertyValue(ref this.showContestPeriod, value);
        }

        public ObservableCollection<ItemViewModel<ShowInactiveContestsPeriodType>> ShowContestPeriodTypes
        {
            get => this.showContestPeriodTypes;
            set => this.SetPropertyValue(ref this.showContestPeriodTypes, value);
        }

        public ShowInactiveContestsPeriodType ShowContestPeriodType
        {
            get => this.showContestPeriodType;
            set => this.SetPropertyValue(ref this.showContestPeriodType, value);
        }

        #endregion


        public int Priority
        {
            get => this.priority;
            set => this.SetPropertyValue(ref this.priority, value);
        }

        public void Init(ContestSettingBean bean)
        {
            this.ShowContestPeriodTypes = ComboUtils.GetItemViewModels(bean.ShowContestPeriodTypes);
        }

        public void SetDefault()
        {
            // New contests show for 1 day, get priority 100 and are available on every face.
            this.ShowContest = true;
            this.ShowContestPeriod = 1;
            this.ShowContestPeriodType = ShowInactiveContestsPeriodType.Days;

            this.Priority = 100;

            this.Faces.SelectAll();
        }

        public void SetReadOnly()
        {
            this.IsReadOnly = true;
            this.Faces.IsReadOnly = true;
        }

        public void OnLoad(ContestSetting contestSetting)
        {
            // An empty stored face list is treated as all faces.
            if (contestSetting.AvailableOnFace.Any())
            {
                this.Faces.SelectedKeys = contestSetting.AvailableOnFace.ToList();
            }
            else
            {
                this.Faces.SelectAll();
            }

            this.VisibleOnlyByPlayerFilter = contestSetting.VisibleOnlyByPlayerFilter;
            this.HiddenContest = contestSetting.HiddenContests;

            // ShowContest starts as the inverse of the hidden flag, but Save reads only
            // HiddenContest, so afterwards ShowContest affects only validation.
            this.ShowContest = !contestSetting.HiddenContests;
            if (this.HiddenContest)
            {
                // A hidden contest loads as 1 hour for hourly schedules and 1 day otherwise, since
                // its stored period is not used.
                this.ShowContestPeriod = 1;
                var period = contestSetting.Schedule.Type == ContestSchedulePeriod.Hourly
                    ? ShowInactiveContestsPeriodType.Hours
                    : ShowInactiveContestsPeriodType.Days;
                this.ShowContestPeriodType = period;
            }
            else
            {
                this.ShowContestPeriod = contestSetting.ShowInactiveContestsPeriod;
                // A stored null type leaves the current type as it was.
                if (contestSetting.ShowInactiveContestsPeriodType.HasValue)
                {
                    this.ShowContestPeriodType = contestSetting.ShowInactiveContestsPeriodType.Value;
                }
            }

            
            this.Priority = contestSetting.Priority;
        }

        public void Save(ContestSetting contestSetting)
        {
            contestSetting.AvailableOnFace = this.Faces.SelectedKeys;
            contestSetting.VisibleOnlyByPlayerFilter = this.visibleOnlyByPlayerFilter;
            contestSetting.HiddenContests = this.hiddenContest;
            // Hidden contests save period 0 and a null type. Example: hidden with 3 days set saves
            // 0 and null.
            contestSetting.ShowInactiveContestsPeriod = this.hiddenContest ? 0 : this.showContestPeriod;
            contestSetting.ShowInactiveContestsPeriodType = this.hiddenContest ? null : (ShowInactiveContestsPeriodType?)this.showContestPeriodType;
            contestSetting.Priority = this.Priority;
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
            Justification = SuppressMessageJustifications.GeneratedCode)]
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {

            // Only zero is rejected, and only while ShowContest is true.
            if ((propertyName == nameof(ShowContestPeriod)) && this.ShowContest && this.ShowContestPeriod == 0)
            {
                yield return new ValidationError("Value must be positive");
            }
        }

        private void OnShowContestChanged()
        {
            this.Validate(nameof(this.ShowContestPeriod));
        }

        private void OnVisibleOnlyByPlayerFilterEnabledChanged()
        {
            if (!this.VisibleOnlyByPlayerFilterEnabled)
            {
                this.VisibleOnlyByPlayerFilter = false;
            }
        }
    }
}
