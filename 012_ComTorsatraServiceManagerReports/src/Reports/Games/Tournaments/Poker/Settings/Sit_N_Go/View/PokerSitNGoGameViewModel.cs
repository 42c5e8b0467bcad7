/*
 * View model for the game section of the sit'n'go setting editor. It adds a seating period in
 * seconds and a completed period, made of a count and a unit, to the base game fields. SetDefault,
 * Init and Save each call the base first and then handle these three values. Init reads them from
 * the setting and Save writes them back. Save converts seconds to a TimeSpan, and
 * PeriodTypesConverter handles the count and unit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Periods;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Res = Com.Torsatra.ServiceManager.Reports.Properties.Resources;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go.View
{
	internal class PokerSitNGoGameViewModel : GameViewModel
	{
		private int seatingPeriodInSeconds;
		private int completedPeriod;
		private PeriodType completedPeriodType;

		public PokerSitNGoGameViewModel(IMessenger messenger, IDictionary<TournamentType, PokerLevelsStructureNavigationService> levelStructureNavigationServices) 
			: base(messenger, levelStructureNavigationServices)
		{
			// The unit choices are built once from the converter's dictionary, so the combo box
			// offers exactly the units the converter can parse and format.
			CompletedPeriodTypeList = ComboUtils.GetItemViewModels(PeriodTypesConverter.Dictionary);
		}

		/// <summary>
		/// Validation accepts 1 to 999 seconds. The resource key is named for a null value, but it
		/// covers any value out of range, including the zero an int starts at.
		/// </summary>
		[Range(1, 999, ErrorMessageResourceName = "SEATING_PERIOD_VALUE_CANNOT_BE_NULL", 
			ErrorMessageResourceType = typeof(Res))]
		public int SeatingPeriodInSeconds
		{
			get => seatingPeriodInSeconds;
			set => SetPropertyValue(ref seatingPeriodInSeconds, value);
		}

		[Range(1, 999, ErrorMessageResourceName = "COMPLETED_PERIOD_VALUE_CANNOT_BE_NULL", 
			ErrorMessageResourceType = typeof(Res))]
		public int CompletedPeriod
		{
			get => completedPeriod;
			set => SetPropertyValue(ref completedPeriod, value);
		}

		public PeriodType CompletedPeriodType
		{
			get => completedPeriodType;
			set => SetPropertyValue(ref completedPeriodType, value);
		}

		public IReadOnlyList<ItemViewModel<PeriodType>> CompletedPeriodTypeList { get; }

		public override void SetDefault()
		{
			base.SetDefault();
			// A new setting starts at a 5-second seating period and a completed period of 10
			// minutes.
			SeatingPeriodInSeconds = 5;
			CompletedPeriod = 10;
			CompletedPeriodType = PeriodType.Minute;
		}

		public override void Init(BLBaseTournamentSetting tournamentSetting)
		{
			base.Init(tournamentSetting);
			// The cast truncates fractional seconds, so a seating period of 90.7 seconds loads as
			// 90.
			var seatingInSeconds = (int)tournamentSetting.SeatingPeriod.TotalSeconds;
			SeatingPeriodInSeconds = seatingInSeconds;
			// The stored period is split into a count and a unit, which fill the two fields below.
			var (completedInt, completedTime) = PeriodTypesConverter.ParsePeriod(tournamentSetting.CompletePeriod);
			CompletedPeriod = completedInt;
			CompletedPeriodType = completedTime;
		}

		public override void Save()
		{
			base.Save();
			// This writes into the setting held by the base. The TimeSpan constructor takes
			// seconds above 59, so 5 becomes 00:00:05 and 999 becomes 00:16:39.
			tournamentSetting.SeatingPeriod = new TimeSpan(0, 0, SeatingPeriodInSeconds);
			tournamentSetting.CompletePeriod = PeriodTypesConverter.GetPeriod(CompletedPeriod, CompletedPeriodType);
		}
	}
}
