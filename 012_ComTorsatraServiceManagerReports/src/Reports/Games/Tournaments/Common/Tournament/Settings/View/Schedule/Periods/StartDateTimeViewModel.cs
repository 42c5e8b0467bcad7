/*
 * Manages the editable list of tournament start dates, each paired with an optional password, for
 * one schedule period type. Each row pairs a DateWithTimeViewModel with a PasswordEditViewModel,
 * and its date is mirrored in a StartDateTimeValidationContext. Adding, deleting and replacing
 * rows goes through both lists so they stay aligned. Whenever the context's list changes, a
 * StartScheduleChangedMessage with the dates and their validity is sent, using the period type as
 * the token. Messenger messages switch visibility, password-list availability and validation, and
 * a chosen time zone is broadcast so that other registered instances select the same zone.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Announcement;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.StartTime;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using NodaTime;
using NodaTime.Extensions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods
{
    /// <summary>
    /// Broadcast when a time zone is picked, so every instance registered for it shows the same
    /// zone.
    /// </summary>
    internal class TimeZoneChangeMessage
    {
        public TimeZoneChangeMessage(DateTimeZone timeZone)
        {
            TimeZone = timeZone;
        }
        public DateTimeZone TimeZone { get; }
    }

    /// <summary>
    /// View model for entry start dates.
    /// </summary>
    internal class StartDateTimeViewModel : BaseValidateViewModel
    {
        /// <summary>
        /// Number of hours added to the latest start time when the user adds a row.
        /// </summary>
        private const int HOUR_SHIFT = 1;

        private readonly IMessenger messenger;
        private bool isVisible;

        private readonly StartDateTimeValidationContext validationContext;
        private readonly SchedulePeriodTypes periodicalType;
        private readonly PasswordService passwordService;
        private readonly bool isSimpleFontSize;
        private bool isPasswordListAvailable;
        private bool isLiveTournament;

        public StartDateTimeViewModel(IMessenger messenger,
                                      PasswordService passwordService,
                                      SchedulePeriodTypes periodicalType,
                                      IEnumerable<string> timeZoneIds,
                                      bool isPasswordListAvailable = false,
                                      bool isSimpleFontSize = false)
        {
            this.messenger = messenger;
            this.periodicalType = periodicalType;
            this.passwordService = passwordService;
            this.isSimpleFontSize = isSimpleFontSize;
            validationContext = new StartDateTimeValidationContext(messenger, periodicalType);
            // Only the date-list callback is wired, and it produces the outgoing
            // StartScheduleChangedMessage.
            validationContext.OnDateTimeListChanged += OnValidationContextChanged;

            ControlCaption = validationContext.IsOnceType ? "Start date" : "First starts";
            // A password per start date is possible only for the Once period type.
            IsPasswordListAvailable = isPasswordListAvailable && validationContext.IsOnceType;
            DateTimeWithPasswordList = new ObservableCollection<DateTimeWithPasswordViewModel>();
            AddDateTimeCommand = new DelegateCommand(AddNewDateTimeWithPassword);
            TimeZoneViewModel = new TimeZoneViewModel(TimeZoneChanged);
            TimeZoneViewModel.Init(timeZoneIds);

            messenger.Register<PasswordTypeChangedMessage>(this, OnPasswordTypeChanged);
            messenger.Register<ScheduleTypeChangedMessage>(this, OnScheduleTypeChanged);
            messenger.Register<TimeZoneChangeMessage>(this, OnTimeZoneChangedMessage);
        }

        public bool IsVisible
        {
            get => isVisible;
            set => SetPropertyValue(ref isVisible, value);
        }

        public DelegateCommand AddDateTimeCommand { get; }

        public string ControlCaption { get; }

        public bool IsLiveTournament
        {
            get => isLiveTournament;
            set => SetPropertyValue(ref isLiveTournament, value);
        }

        public bool IsPasswordListAvailable
        {
            get => isPasswordListAvailable;
            set => SetPropertyValue(ref isPasswordListAvailable, value);
        }

        public ObservableCollection<DateTimeWithPasswordViewModel> DateTimeWithPasswordList { get; }

        public TimeZoneViewModel TimeZoneViewModel { get; }

        /// <summary>
        /// True when no row's date has errors, and also true for an empty list.
        /// </summary>
        public bool AllDateTimeIsValid => DateTimeWithPasswordList.Select(viewModel => viewModel.DateWithTime.HasErrors)
                                                                  .All(error => !error);

        public void SetDefault()
        {
            // The zone must be set first, because the default row's date is taken as today in the
            // selected zone.
            TimeZoneViewModel.SetDefault();
            AddDefaultDateTimeWithPassword();
        }

        public void AddDateTimeWithPassword(LocalDateTime dateTime, string password)
        {
            // New rows validate only while the control is visible, and they copy the current
            // read-only state.
            var dateWithTime = new DateWithTimeViewModel(validationContext, dateTime, isSimpleFontSize)
            {
                DeleteDateTimeAction = DeleteDateTime,
                AllowValidation = IsVisible,
                IsReadOnly = IsReadOnly
            };
            var passwordEdit = new PasswordEditViewModel(passwordService, true)
            {
                IsSimpleFontSize = isSimpleFontSize,
                AllowValidation = isPasswordListAvailable && validationContext.IsOnceType && IsVisible,
                Password = password,
                IsReadOnly = IsReadOnly
            };
            var dateTimeModel = new DateTimeWithPasswordViewModel
            {
                DateWithTime = dateWithTime,
                Password = passwordEdit
            };

            // The row is added to the visible list before the context, so that when the context
            // notifies, AllDateTimeIsValid already includes the new row.
            UpdateDateTimeWithPasswordList(dateTimeModel);
            validationContext.AddDateTime(dateTime);
        }

        private void OnPasswordTypeChanged(PasswordTypeChangedMessage message)
        {
            // Per-tournament passwords apply only to the Once period type, so other instances
            // ignore this message.
            if (!validationContext.IsOnceType)
            {
                return;
            }
            IsPasswordListAvailable = message.IsPasswordForEachTournament;
            SetAllowPasswordValidation(IsVisible && IsPasswordListAvailable);
        }

        private void OnScheduleTypeChanged(ScheduleTypeChangedMessage message)
        {
            // Shown only when the selected schedule kind, once or repeating, matches this
            // instance's period type.
            IsVisible = validationContext.IsOnceType == message.IsOnceType;
            var allowPasswordValidation = validationContext.IsOnceType && IsVisible && IsPasswordListAvailable;
            SetAllowPasswordValidation(allowPasswordValidation);
            SetAllowDateTimeValidation(IsVisible);
        }

        private void SetAllowPasswordValidation(bool allow)
        {
            foreach (DateTimeWithPasswordViewModel dateTime in DateTimeWithPasswordList)
            {
                dateTime.Password.AllowValidation = allow;
            }
        }

        private void SetAllowDateTimeValidation(bool allow)
        {
            foreach (DateTimeWithPasswordViewModel dateTime in DateTimeWithPasswordList)
            {
                dateTime.DateWithTime.AllowValidation = allow;
            }
        }

        private void TimeZoneChanged(DateTimeZone timeZone)
        {
            // Other instances receive this message and align their selection; the context's
            // TimeZone setter then triggers revalidation and a StartScheduleChangedMessage.
            messenger.Send(new TimeZoneChangeMessage(timeZone));
            validationContext.TimeZone = timeZone;
        }

        private void OnTimeZoneChangedMessage(TimeZoneChangeMessage message)
        {
            // The id is assigned only when it differs, so a zone that is already selected, as in
            // the sending instance, is not assigned again.
            if (TimeZoneViewModel.SelectedTimeZoneId != message.TimeZone.Id)
            {
                TimeZoneViewModel.SelectedTimeZoneId = message.TimeZone.Id;
            }
        }

        private void OnValidationContextChanged()
        {
            var message = new StartScheduleChangedMessage(validationContext.DateTimeList, AllDateTimeIsValid);
            // The period type is the token, so only receivers registered with the same token get
            // the message.
            messenger.Send(message, periodicalType);
        }

        private void AddDefaultDateTimeWithPassword()
        {
            // Midnight of today's date in the currently selected time zone.
            LocalDateTime dateToday = SystemClock.Instance.GetCurrentInstant()
                                                 .InZone(TimeZoneViewModel.SelectedTimeZoneItem.TimeZone)
                                                 .Date
                                                 .AtMidnight();
            AddDateTimeWithPassword(dateToday, string.Empty);
        }

        private void AddNewDateTimeWithPassword()
        {
            // The new start is one hour after the latest start: for example, a latest start of
            // 18:00 gives 19:00. Max throws InvalidOperationException if the list is empty.
            LocalDateTime dateNext = validationContext.DateTimeList.Max().PlusHours(HOUR_SHIFT);
            AddDateTimeWithPassword(dateNext, string.Empty);
        }

        private void UpdateDateTimeWithPasswordList(DateTimeWithPasswordViewModel dateTime)
        {
            DateTimeWithPasswordList.Add(dateTime);
            UpdateDateTimeList();
        }

        private void DeleteDateTime(DateWithTimeViewModel dateWithTime)
        {
            // First throws if no row holds this DateWithTimeViewModel.
            DateTimeWithPasswordViewModel deletedItem = DateTimeWithPasswordList.First(date => date.DateWithTime.Equals(dateWithTime));
            DateTimeWithPasswordList.Remove(deletedItem);

            // The context entry is found by the row's current date and time, so it must equal the
            // value the row last put into the context.
            LocalDateTime deletedDate = dateWithTime.GetDateTime().ToLocalDateTime();
            validationContext.RemoveDateTime(deletedDate);
            UpdateDateTimeList();
        }

        private void UpdateDateTimeList()
        {
            if (DateTimeWithPasswordList == null || !DateTimeWithPasswordList.Any())
            {
                return;
            }
            // Deleting is allowed only while at least two rows remain, so the list never becomes
            // empty through the UI.
            bool canDelete = DateTimeWithPasswordList.Count > 1;
            foreach (DateTimeWithPasswordViewModel dateTime in DateTimeWithPasswordList)
            {
                dateTime.DateWithTime.CanDelete = canDelete;
            }
            // The first row, in insertion order rather than by date, is marked as the default.
            DateTimeWithPasswordList.First().DateWithTime.IsDefault = true;
        }

        public void SetPasswords(string[] passwords)
        {
            // The passwords array needs at least as many items as there are rows, or
            // IndexOutOfRangeException is thrown; extra items are ignored.
            for (int index = 0; index < DateTimeWithPasswordList.Count; index++)
            {
                DateTimeWithPasswordList[index].Password.Password = passwords[index];
            }
        }

        public string[] GetPasswordList()
        {
            return DateTimeWithPasswordList.Select(dateTime => dateTime.Password.Password)
                                           .ToArray();
        }

        public DateTime GetFirstDate()
        {
            // Takes the first row in list order, which need not be the earliest date; an empty
            // list throws.
            return DateTimeWithPasswordList.First().DateWithTime.Date;
        }

        public void SetDates(ICollection<LocalDateTime> startDates)
        {
            // Both lists are cleared together so they stay aligned. Clearing the context already
            // sends a notification with an empty list, each added date sends another, and all
            // passwords start empty.
            DateTimeWithPasswordList.Clear();
            validationContext.ClearDateTimeList();
            foreach (LocalDateTime dateTime in startDates)
            {
                AddDateTimeWithPassword(dateTime, string.Empty);
            }
        }

        public void ClearValidationErrors()
        {
            foreach (DateTimeWithPasswordViewModel dateTime in DateTimeWithPasswordList)
            {
                dateTime.DateWithTime.ClearDateTimeErrors();
            }
        }

        public void Load(TournamentSettingsBean bean)
        {
            // Rows created later copy this value in AddDateTimeWithPassword; existing rows are
            // passed the bean through their own Load calls.
            IsReadOnly = bean.IsScheduleSettingsReadOnly;

            foreach (DateTimeWithPasswordViewModel dateTime in DateTimeWithPasswordList)
            {
                dateTime.DateWithTime.Load(bean);
                dateTime.Password.Load(bean);
            }
        }
    }
}
