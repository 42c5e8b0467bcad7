/*
 * Edits a monthly tournament schedule with three parts: a fixed day of the month (IsEveryDay,
 * DayOfMonth), a weekday position (IsEveryWeekDay, TypeDayOfMonth, Weekday), and the months it
 * runs in, held as twelve bool properties. The constructor maps month numbers 1 to 12 to those
 * properties' PropertyInfo, so SetDefault, Init, Save, the month count and month validation all
 * loop over months by reflection. Init turns a stored 0 or null into an unchecked option, and Save
 * turns an unchecked option back into 0 or null. Validation checks the day range and flags a fixed
 * day that a checked month lacks, and it runs again whenever IsEveryDay or DayOfMonth changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using DevExpress.Mvvm;
using DevExpress.Xpf.Editors;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using BLBaseTournamentSetting = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.BLBaseTournamentSetting;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods.Monthly
{
	internal class MonthlyPeriodViewModel : ScheduleViewModel
	{
		/// <summary>
		/// Keys are month numbers 1 to 12, the same numbers stored in MonthOfYear. GetType gives
		/// the runtime type, so the lookups also work for a subclass.
		/// </summary>
		private readonly IDictionary<int, PropertyInfo> monthProperties;

		private ObservableCollection<ItemViewModel<TypeDayOfMonth>> typeDayOfMonthList;
		private ObservableCollection<ItemViewModel<int>> weekdayList;

		private bool isEveryDay;
		private int dayOfMonth;

		private bool isEveryWeekDay;
		private TypeDayOfMonth typeDayOfMonth;
		private int weekday;

		/// <summary>
		/// Changes only through MonthChangedCommand. Setting months in code, as SetDefault and Init
		/// do, leaves it unchanged.
		/// </summary>
		private int checkMonthCount;
		private bool january;
		private bool february;
		private bool march;
		private bool april;
		private bool may;
		private bool june;
		private bool july;
		private bool august;
		private bool september;
		private bool october;
		private bool november;
		private bool december;

		public MonthlyPeriodViewModel(IMessenger messenger) : base(messenger)
		{
			Type classType = GetType();

			monthProperties = new Dictionary<int, PropertyInfo>
			{
				{ 1, classType.GetProperty(nameof(January)) },
				{ 2, classType.GetProperty(nameof(February)) },
				{ 3, classType.GetProperty(nameof(March)) },
				{ 4, classType.GetProperty(nameof(April)) },
				{ 5, classType.GetProperty(nameof(May)) },
				{ 6, classType.GetProperty(nameof(June)) },
				{ 7, classType.GetProperty(nameof(July)) },
				{ 8, classType.GetProperty(nameof(August)) },
				{ 9, classType.GetProperty(nameof(September)) },
				{ 10, classType.GetProperty(nameof(October)) },
				{ 11, classType.GetProperty(nameof(November)) },
				{ 12, classType.GetProperty(nameof(December)) }
			};

			// Bound to the month editors' value-changed event so that CheckMonthCount can be
			// recounted after each edit.
			MonthChangedCommand = new DelegateCommand<EditValueChangedEventArgs>(OnMonthChanged);
		}

		public ICommand<EditValueChangedEventArgs> MonthChangedCommand { get; }

		public override string Caption => "Monthly";

		private BLMonthlySchedule MonthlySchedule
		{
			get => (BLMonthlySchedule)Schedule;
			set => Schedule = value;
		}

		public ObservableCollection<ItemViewModel<TypeDayOfMonth>> TypeDayOfMonthList
		{
			get => typeDayOfMonthList;
			set => SetPropertyValue(ref typeDayOfMonthList, value);
		}

		public ObservableCollection<ItemViewModel<int>> WeekdayList
		{
			get => weekdayList;
			set => SetPropertyValue(ref weekdayList, value);
		}

		public bool IsEveryDay
		{
			get => isEveryDay;
			set
			{
				if (SetPropertyValue(ref isEveryDay, value))
				{
					// The DayOfMonth range check and all month checks run only while IsEveryDay is
					// set, so turning it on or off must refresh both.
					Validate(nameof(DayOfMonth));
					ValidateMonths();
					OnValueChanged();
				}
			}
		}

		public int DayOfMonth
		{
			get => dayOfMonth;
			set
			{
				if (SetPropertyValue(ref dayOfMonth, value))
				{
					// Month errors depend on the day. For example, setting the day to 31 while
					// April is checked must raise the April error at once.
					ValidateMonths();
					OnValueChanged();
				}
			}
		}

		public bool IsEveryWeekDay
		{
			get => isEveryWeekDay;
			set
			{
				if (SetPropertyValue(ref isEveryWeekDay, value))
				{
					OnValueChanged();
				}
			}
		}

		public TypeDayOfMonth TypeDayOfMonth
		{
			get => typeDayOfMonth;
			set
			{
				if (SetPropertyValue(ref typeDayOfMonth, value))
				{
					OnValueChanged();
				}
			}
		}

		public int Weekday
		{
			get => weekday;
			set
			{
				if (SetPropertyValue(ref weekday, value))
				{
					OnValueChanged();
				}
			}
		}

		public bool January
		{
			get => january;
			set
			{
				if (SetPropertyValue(ref january, value))
				{
					OnValueChanged();
				}
			}
		}

		public bool February
		{
			get => february;
			set
			{
				if (SetPropertyValue(ref february, value))
				{
					OnValueChanged();
				}
			}
		}

		public bool March
		{
			get => march;
			set
			{
				if (SetPropertyValue(ref march, value))
				{
					OnValueChanged();
				}
			}
		}

		public bool April
		{
			get => april;
			set
			{
				if (SetPropertyValue(ref april, value))
				{
					OnValueChanged();
				}
			}
		}

		public bool May
		{
			get => may;
			set
			{
				if (SetPropertyValue(ref may, value))
				{
					OnValueChanged();
				}
			}
		}

		public bool June
		{
			get => june;
			set
			{
				if (SetPropertyValue(ref june, value))
				{
					OnValueChanged();
				}
			}
		}

		public bool July
		{
			get => july;
			set
			{
				if (SetPropertyValue(ref july, value))
				{
					OnValueChanged();
				}
			}
		}

		public bool August
		{
			get => august;
			set
			{
				if (SetPropertyValue(ref august, value))
				{
					OnValueChanged();
				}
			}
		}

		public bool September
		{
			get => september;
			set
			{
				if (SetPropertyValue(ref september, value))
				{
					OnValueChanged();
				}
			}
		}

		public bool October
		{
			get => october;
			set
			{
				if (SetPropertyValue(ref october, value))
				{
					OnValueChanged();
				}
			}
		}

		public bool November
		{
			get => november;
			set
			{
				if (SetPropertyValue(ref november, value))
				{
					OnValueChanged();
				}
			}
		}

		public bool December
		{
			get => december;
			set
			{
				if (SetPropertyValue(ref december, value))
				{
					OnValueChanged();
				}
			}
		}

		public int CheckMonthCount
		{
			get => checkMonthCount;
			set => SetPropertyValue(ref checkMonthCount, value);
		}

		public override void Load(TournamentSettingsBean bean)
		{
			base.Load(bean);
			MonthlySchedule = bean.MonthlySchedule;
			TypeDayOfMonthList = ComboUtils.GetItemViewModels(bean.TypeDayOfMonths);
			WeekdayList = ComboUtils.GetItemViewModels(bean.WeekDays);
		}

		public override void SetDefault()
		{
			IsEveryDay = true;
			DayOfMonth = 1;

			// The bean comes from the base Load, so Load must run before this. First throws on an
			// empty collection.
			TypeDayOfMonth = bean.TypeDayOfMonths.First().Key;
			Weekday = bean.WeekDays.First().Key;

			// Each SetValue goes through the property setter, so OnValueChanged fires once for
			// every month that changes.
			foreach (PropertyInfo monthProperty in monthProperties.Values)
			{
				monthProperty.SetValue(this, true);
			}
		}

		public override void Init(BLBaseTournamentSetting tournamentSetting)
		{
			MonthlySchedule = (BLMonthlySchedule)tournamentSetting.Schedule;

			// A stored day of 0 means no fixed day. For example, 15 gives IsEveryDay true and
			// DayOfMonth 15, while 0 clears IsEveryDay and leaves DayOfMonth as it was.
			IsEveryDay = MonthlySchedule.DayOfMonth > 0;

			if (IsEveryDay)
			{
				DayOfMonth = MonthlySchedule.DayOfMonth;
			}

			// Both parts must be present to count as a weekday rule. Otherwise only the flag is
			// cleared, and TypeDayOfMonth and Weekday keep their earlier values.
			if (MonthlySchedule.TypeDayOfMonth != null && MonthlySchedule.WeekdayOfMonth > 0)
			{
				TypeDayOfMonth = (TypeDayOfMonth)MonthlySchedule.TypeDayOfMonth;
				Weekday = MonthlySchedule.WeekdayOfMonth;
				IsEveryWeekDay = true;
			}
			else
			{
				IsEveryWeekDay = false;
			}

			// A month is checked exactly when its number appears in MonthOfYear. For example, [1,
			// 3] checks January and March and clears the other ten.
			foreach (KeyValuePair<int, PropertyInfo> monthProperty in monthProperties)
			{
				monthProperty.Value.SetValue(this, MonthlySchedule.MonthOfYear.Contains(monthProperty.Key));
			}
		}

		public override void Save()
		{
			// Unchecked options are written as 0 or null, the same markers Init reads back. Values
			// left in the hidden fields are not saved.
			MonthlySchedule.DayOfMonth = isEveryDay ? DayOfMonth : 0;
			MonthlySchedule.TypeDayOfMonth = isEveryWeekDay ? TypeDayOfMonth : (TypeDayOfMonth?)null;
			MonthlySchedule.WeekdayOfMonth = isEveryWeekDay ? weekday : 0;
			// Collects the numbers of the checked months. With January and March checked, the list
			// holds 1 and 3.
			MonthlySchedule.MonthOfYear = monthProperties.Where(item => (bool)item.Value.GetValue(this)).Select(item => item.Key).ToList();
		}

		protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
		{
			// Selected comes from the base class. While this period is not selected, no errors are
			// reported.
			if (!Selected) yield break;

			if (propertyName == nameof(DayOfMonth) && IsEveryDay)
			{
				if (DayOfMonth < 1 || DayOfMonth > 31)
				{
					yield return new ValidationError(
						string.Format(Resources.VALUE_MUST_BE_BETWEEN, 1, 31));
				}
			}

			// The month checks below only make sense for a fixed day, so they stop here when
			// IsEveryDay is off.
			if (!IsEveryDay) yield break;

			if (propertyName == nameof(February) && February)
			{
				if (DayOfMonth == 29)
				{
					// Day 29 exists in February only in some years, so this uses
					// ErrorType.Warning, unlike the plain errors for 30 and 31.
					yield return new ValidationError(ErrorType.Warning, "In leap years, the tournament on February 29th will be skipped", true);
				}

				if (DayOfMonth == 30)
				{
					yield return new ValidationError("There is no 30th day in February");
				}

				if (DayOfMonth == 31)
				{
					yield return new ValidationError("There is no 31st day in February");
				}
			}

			// Only the four 30-day months need a check for day 31. The remaining months always
			// have 31 days.
			if (propertyName == nameof(April) && April && DayOfMonth == 31)
			{
				yield return new ValidationError("There is no 31st day in April");
			}

			if (propertyName == nameof(June) && June && DayOfMonth == 31)
			{
				yield return new ValidationError("There is no 31st day in June");
			}

			if (propertyName == nameof(September) && September && DayOfMonth == 31)
			{
				yield return new ValidationError("There is no 31st day in September");
			}

			if (propertyName == nameof(November) && November && DayOfMonth == 31)
			{
				yield return new ValidationError("There is no 31st day in November");
			}
		}

		private void OnMonthChanged(EditValueChangedEventArgs args)
		{
			// Reads every month property through reflection. The event arguments are not used.
			CheckMonthCount = monthProperties.Count(item => (bool)item.Value.GetValue(this));
		}

		private void ValidateMonths()
		{
			// Validates each month by its property name, so the month editors show errors that
			// follow the current day and mode.
			foreach (PropertyInfo propertyItem in monthProperties.Values)
			{
				Validate(propertyItem.Name);
			}
		}
	}
}
