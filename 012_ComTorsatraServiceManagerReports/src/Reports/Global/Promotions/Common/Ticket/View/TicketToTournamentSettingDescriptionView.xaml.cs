/*
 * Code-behind for a ticket-to-tournament-setting description view, plus its view model. The view
 * model wraps the setting's tournament-settings caption data, formatted with the bean's format
 * provider, for read-only binding.
 */
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.View;
using UIC = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket.View
{
	public partial class TicketToTournamentSettingDescriptionView : UserControl
	{
		public TicketToTournamentSettingDescriptionView()
		{
			InitializeComponent();
		}
	}

	internal class TicketToTournamentSettingDescriptionViewModel : BonusSettingDescriptionViewModel
	{
		public TicketToTournamentSettingDescriptionViewModel(BLTicketBonusSetting bonusSetting, BonusSettingsData bean) : base(bonusSetting, bean)
		{
			// TournamentSettingsShortInfo is read without a null check, so this view model needs a
			// setting whose short info is filled in.
			var tournamentSettings = bonusSetting.TournamentSettingsShortInfo;
			TournamentSettingsCaption = new UIC.TournamentSettingsCaptionDataViewModel(tournamentSettings.TournamentSettingsCaptionData, bean.FormatProvider);
		}

		public UIC.TournamentSettingsCaptionDataViewModel TournamentSettingsCaption { get; }
	}
}
