/*
 * Backs the reserve-and-timeout settings window. Load fetches a SlotPoolTimeoutsSettings through
 * the service, and Init copies it into bindable properties. Save writes those properties back into
 * the same object and sends it through the service, so Load must finish before Save. Timeouts are
 * shown in whole minutes and the prolong duration in hours. Each optional feature has an Enabled
 * flag and is stored as a zero value when off. Toggling a flag, or changing the slow play timeout,
 * re-runs validation of the fields that depend on it.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.ReserveAndTimeoutSettings.View
{
    internal class ReserveAndTimeoutSettingsViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
    {
        private readonly ReserveAndTimeoutSettingsService service;
        /// <summary>
        /// Loaded by Load and reused by Save, so values this view model does not edit, such as Id,
        /// keep their loaded values when saved.
        /// </summary>
        private SlotPoolTimeoutsSettings settings;

        private string availabilityType;
        private bool isLobby;
        private int maxOccupiedAndReserved;
        private bool maxMachinesInWaitingListEnabled;
        private int maxMachinesInWaitingList;
        private bool nightReserveEnabled;
        private TimeSpan nightReserveFrom;
        private TimeSpan nightReserveTo;
        private bool prolongReservationDurationEnabled;
        /// <summary>
        /// Held in whole hours, unlike the timeout fields below, which are in whole minutes.
        /// </summary>
        private long prolongReservationDuration;
        private int takeMachineTimeout;
        private int inactivityTimeout;
        private int zeroBalanceTimeout;
        private bool slowPlayTimeoutEnabled;
        private int slowPlayMinSpins;
        private int slowPlayTimeout;
        private int slowPlayTimeBeforeWarning;
        private ReservationViewModel reservationViewModel;

        public ReserveAndTimeoutSettingsViewModel(ReserveAndTimeoutSettingsService service)
        {
            this.service = service;
        }

        public string AvailabilityType { get => availabilityType; set => SetPropertyValue(ref availabilityType, value); }

        public bool IsLobby { get => isLobby; set => SetPropertyValue(ref isLobby, value); }

        public int MaxOccupiedAndReserved { get => maxOccupiedAndReserved; set => SetPropertyValue(ref maxOccupiedAndReserved, value); }

        public bool MaxMachinesInWaitingListEnabled 
        { 
            get => maxMachinesInWaitingListEnabled; 
            set 
            {
                // The dependent count is revalidated only when the flag really changes, because
                // its zero check applies only while the flag is on.
                if (SetPropertyValue(ref maxMachinesInWaitingListEnabled, value))
                {
                    OnMaxMachinesInWaitingListEnabledChanged();
                }
            }
        }

        public int MaxMachinesInWaitingList { get => maxMachinesInWaitingList; set => SetPropertyValue(ref maxMachinesInWaitingList, value); }

        public bool NightReserveEnabled { get => nightReserveEnabled; set => SetPropertyValue(ref nightReserveEnabled, value); }

        public TimeSpan NightReserveFrom { get => nightReserveFrom; set => SetPropertyValue(ref nightReserveFrom, value); }

        public TimeSpan NightReserveTo { get => nightReserveTo; set => SetPropertyValue(ref nightReserveTo, value); }

        public bool ProlongReservationDurationEnabled 
        { 
            get => prolongReservationDurationEnabled;
            set
            {
                if (SetPropertyValue(ref prolongReservationDurationEnabled, value))
                {
                    OnProlongReservationDurationEnabledChanged();
                }
            }
        }

        public long ProlongReservationDuration { get => prolongReservationDuration; set => SetPropertyValue(ref prolongReservationDuration, value); }

        public int TakeMachineTimeout { get => takeMachineTimeout; set => SetPropertyValue(ref takeMachineTimeout, value); }

        public int InactivityTimeout { get => inactivityTimeout; set => SetPropertyValue(ref inactivityTimeout, value); }

        public int ZeroBalanceTimeout { get => zeroBalanceTimeout; set => SetPropertyValue(ref zeroBalanceTimeout, value); }

        public bool SlowPlayTimeoutEnabled 
        { 
            get => slowPlayTimeoutEnabled; 
            set
            {
                if (SetPropertyValue(ref slowPlayTimeoutEnabled, value))
                {
                    OnSlowPlayTimeoutEnabledChanged();
                }
            }
        }

        public int SlowPlayMinSpins { get => slowPlayMinSpins; set => SetPropertyValue(ref slowPlayMinSpins, value); }

        public int SlowPlayTimeout { get => slowPlayTimeout; set { if (SetPropertyValue(ref slowPlayTimeout, value)) { Validate(nameof(SlowPlayTimeBeforeWarning)); } } }

        public int SlowPlayTimeBeforeWarning { get => slowPlayTimeBeforeWarning; set => SetPropertyValue(ref slowPlayTimeBeforeWarning, value); }

        public ReservationViewModel ReservationViewModel { get => reservationViewModel; set => SetPropertyValue(ref reservationViewModel, value); }

        private void OnMaxMachinesInWaitingListEnabledChanged()
        {
            Validate(nameof(MaxMachinesInWaitingList));
        }

        private void OnProlongReservationDurationEnabledChanged()
        {
            // The prolong duration's zero check depends on this flag, so toggling the flag adds or
            // clears that error.
            Validate(nameof(ProlongReservationDuration));
        }

        private void OnSlowPlayTimeoutEnabledChanged()
        {
            // All three slow play fields are checked only while slow play is on. Switching it
            // either way re-runs their checks, which adds or clears their errors.
            Validate(nameof(SlowPlayMinSpins));
            Validate(nameof(SlowPlayTimeout));
            Validate(nameof(SlowPlayTimeBeforeWarning));
        }

        /// <summary>
        /// IsLoading stays true from before the fetch until Init has filled every property.
        /// </summary>
        public async Task Load()
        {
            IsLoading = true;

            settings = await service.GetSettings();
            Init();

            IsLoading = false;
        }

        /// <summary>
        /// Each Enabled flag is set before its value, because that flag chooses the value. A stored
        /// MaxMachinesInWaitingList of 0 means disabled and shows 0. A ProlongReservationDuration
        /// of TimeSpan.Zero means disabled, and a nonzero one is shown through ToTotalHours.
        /// </summary>
        private void Init()
        {
            AvailabilityType = service.AvailabilityTypeNames[settings.Id];
            IsLobby = service.AvailabilityTypes.Lobby.Equals(settings.Id);
            MaxOccupiedAndReserved = settings.MaxOccupiedAndReserved;

            MaxMachinesInWaitingListEnabled = settings.MaxMachinesInWaitingList > 0;
            MaxMachinesInWaitingList = maxMachinesInWaitingListEnabled ? settings.MaxMachinesInWaitingList : 0;

            NightReserveEnabled = settings.NightReserveEnabled;
            // Night window times pass through unchanged as TimeSpan values; the view zeroes them
            // only when night reserve is off.
            NightReserveFrom = NightReserveEnabled ? settings.NightReserveFrom : TimeSpan.Zero;
            NightReserveTo = NightReserveEnabled ? settings.NightReserveTo : TimeSpan.Zero;

            ProlongReservationDurationEnabled = settings.ProlongReservationDuration != TimeSpan.Zero;
            ProlongReservationDuration = ProlongReservationDurationEnabled ? settings.ProlongReservationDuration.ToTotalHours() : 0;

            TakeMachineTimeout = settings.TakeMachineTimeout.ToTotalMinutes();

            InactivityTimeout = settings.InactivityTimeout.ToTotalMinutes();

            ZeroBalanceTimeout = settings.ZeroBalanceTimeout.ToTotalMinutes();

            SlowPlayTimeoutEnabled = settings.SlowPlayTimeoutEnabled;
            // Slow play values show as zero while slow play is off, whatever numbers the stored
            // settings hold.
            SlowPlayMinSpins = SlowPlayTimeoutEnabled ? settings.SlowPlayMinSpins : 0;
            SlowPlayTimeout = SlowPlayTimeoutEnabled ? settings.SlowPlayTimeout.ToTotalMinutes() : 0;
            SlowPlayTimeBeforeWarning = SlowPlayTimeoutEnabled ? settings.SlowPlayTimeBeforeWarning.ToTotalMinutes() : 0;

            // A new ReservationViewModel is built on each load, so a reload drops unsaved tier
            // edits.
            ReservationViewModel = new ReservationViewModel(settings.Durations);
        }

        /// <summary>
        /// Mirrors Init: disabled features are written as 0 or TimeSpan.Zero, so any value behind
        /// an unchecked flag is discarded. Example: ProlongReservationDuration 2 with its flag on
        /// becomes TimeSpan.FromHours(2). With the flag off it becomes TimeSpan.Zero, which Init
        /// reads back as disabled.
        /// </summary>
        protected override async Task Save()
        {
            settings.MaxOccupiedAndReserved = MaxOccupiedAndReserved;
            settings.MaxMachinesInWaitingList = MaxMachinesInWaitingListEnabled ? MaxMachinesInWaitingList : 0;
            settings.NightReserveEnabled = NightReserveEnabled;
            settings.NightReserveFrom = NightReserveEnabled ? NightReserveFrom : TimeSpan.Zero;
            settings.NightReserveTo = NightReserveEnabled ? NightReserveTo : TimeSpan.Zero;
            settings.ProlongReservationDuration = ProlongReservationDurationEnabled ? TimeSpan.FromHours(ProlongReservationDuration) : TimeSpan.Zero;
            settings.TakeMachineTimeout = TimeSpan.FromMinutes(TakeMachineTimeout);
            settings.InactivityTimeout = TimeSpan.FromMinutes(InactivityTimeout);
            settings.ZeroBalanceTimeout = TimeSpan.FromMinutes(ZeroBalanceTimeout);
            settings.SlowPlayTimeoutEnabled = SlowPlayTimeoutEnabled;
            settings.SlowPlayMinSpins = SlowPlayTimeoutEnabled ? SlowPlayMinSpins : 0;
            settings.SlowPlayTimeout = SlowPlayTimeoutEnabled ? TimeSpan.FromMinutes(SlowPlayTimeout) : TimeSpan.Zero;
            // With slow play off, any warning and timeout left from an earlier enabled state are
            // dropped here.
            settings.SlowPlayTimeBeforeWarning = SlowPlayTimeoutEnabled ? TimeSpan.FromMinutes(SlowPlayTimeBeforeWarning) : TimeSpan.Zero;

            // Tiers are saved in the order the reservation list holds them, with each Duration
            // turned from minutes into a TimeSpan.
            var durations = ReservationViewModel.Reservations
                .Select(reservation =>
                {
                    return new SlotReservationDuration(reservation.MinSpins, reservation.MaxSpins,
                        TimeSpan.FromMinutes(reservation.Duration));
                }).ToList();

            settings.SetDurations(durations);

            OnSave(await service.Save(settings));
        }

        /// <summary>
        /// Each check rejects only the exact value zero. MaxMachinesInWaitingList and
        /// ProlongReservationDuration are checked only while their flags are on.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(MaxOccupiedAndReserved))
            {
                if (MaxOccupiedAndReserved == 0)
                {
                    yield return new ValidationError("Value must be positive", false);
                }
            }

            if (propertyName == nameof(MaxMachinesInWaitingList))
            {
                if (MaxMachinesInWaitingListEnabled && MaxMachinesInWaitingList == 0)
                {
                    yield return new ValidationError("Value must be positive", false);
                }
            }

            if (propertyName == nameof(ProlongReservationDuration))
            {
                if (ProlongReservationDurationEnabled && ProlongReservationDuration == 0)
                {
                    yield return new ValidationError("Value must be positive", false);
                }
            }

            if (propertyName == nameof(TakeMachineTimeout))
            {
                if (TakeMachineTimeout == 0)
                {
                    yield return new ValidationError("Value must be positive", false);
                }
            }

            if (propertyName == nameof(InactivityTimeout))
            {
                if (InactivityTimeout == 0)
                {
                    yield return new ValidationError("Value must be positive", false);
                }
            }

            if (propertyName == nameof(ZeroBalanceTimeout))
            {
                if (ZeroBalanceTimeout == 0)
                {
                    yield return new ValidationError("Value must be positive", false);
                }
            }

            // From here on only slow play fields are checked, so with slow play off they report no
            // errors. The checks above still run.
            if (!SlowPlayTimeoutEnabled)
            {
                yield break;
            }

            if (propertyName == nameof(SlowPlayMinSpins))
            {
                if (SlowPlayMinSpins == 0)
                {
                    yield return new ValidationError("Value must be positive", false);
                }
            }

            if (propertyName == nameof(SlowPlayTimeout))
            {
                if (SlowPlayTimeout == 0)
                {
                    yield return new ValidationError("Value must be positive", false);
                }
            }

            if (propertyName == nameof(SlowPlayTimeBeforeWarning))
            {
                if (SlowPlayTimeBeforeWarning == 0)
                {
                    yield return new ValidationError("Value must be positive", false);
                }

                // For example, a 10 minute timeout allows a warning of 1 to 9 minutes. Changing
                // SlowPlayTimeout re-runs this check.
                if (SlowPlayTimeBeforeWarning >= SlowPlayTimeout)
                {
                    yield return new ValidationError("Value must be less than slow play timeout", false);
                }
            }
        }
    }
}
