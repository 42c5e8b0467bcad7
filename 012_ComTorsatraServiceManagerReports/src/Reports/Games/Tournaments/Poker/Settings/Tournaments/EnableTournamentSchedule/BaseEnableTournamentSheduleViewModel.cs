/*
 * Base for both enable dialogs. It holds the target tournament id, the save service and the
 * wrapped schedule view model that the window shows. A subclass turns that view model into enable
 * arguments, and Save sends them and reports the outcome to OnSave.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using System;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments.EnableTournamentSchedule
{
    internal abstract class BaseEnableTournamentSheduleViewModel : AsyncSaveViewModel
	{
		#region backing fields
		protected readonly BLBaseGUID tournamentId;
		private readonly EnableTounamentService service;

		/// <summary>
		/// Called on every save, so it must read the current state of ViewModel.
		/// </summary>
		protected abstract BLEnableTournamentArgs GetTournamentPasswordArgs();
		#endregion

		#region constructor
		protected BaseEnableTournamentSheduleViewModel(BaseValidateViewModel viewModel, EnableTounamentService service, Action openSetting, string settingCaption, BLBaseGUID tournamentId, bool isTournamentClosed)
		{
			this.service = service;
			this.tournamentId = tournamentId;
			ViewModel = viewModel;
			SettingCaption = settingCaption;
			IsTournamentClosed = isTournamentClosed;

			// The settings are opened before Close, so the new window appears before this dialog
			// goes away.
			OpenSettingCommand = new DelegateCommand(() =>
			{
				openSetting();
				Close();
			});
		}
		#endregion

		public ICommand OpenSettingCommand { get; }
		public bool IsTournamentClosed { get; set; }
		public string SettingCaption { get; set; }
		public BaseValidateViewModel ViewModel { get; }

		#region AsyncSaveViewModel
		protected override async System.Threading.Tasks.Task Save()
		{
			var args = GetTournamentPasswordArgs();
			// The IsLoaded flag of the returned event args is reported to OnSave.
			OnSave((await service.Save(args)).IsLoaded);
		}
		#endregion
	}
}
