/*
 * Exposes one waiting gamer as a read-only row: a place number given by the caller, the gamer's
 * login and nickname, and a command that opens that gamer in the explorer.
 */
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.WaitingList
{
	internal class WaitingGamerViewModel : UIComponents.WPF.BaseViewModel
	{
		public WaitingGamerViewModel(BLGamer gamer, int place)
		{
			Place = place;
			Player = gamer.Login;
			Nickname = gamer.Nickname;

			// The command keeps the gamer object it was built with, so it always opens that same
			// gamer.
			OpenExplorerCommand = new DelegateCommand(() => OpenExplorerService.ExploreGamer(gamer));
		}

		public int Place { get; }

		public string Player { get; }

		public string Nickname { get; }

		public ICommand OpenExplorerCommand { get; }
	}
}
