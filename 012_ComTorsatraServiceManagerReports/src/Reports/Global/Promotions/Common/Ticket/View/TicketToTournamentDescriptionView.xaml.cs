/*
 * Code-behind for a ticket-to-tournament description view, plus its view model. The view model
 * takes its Locked text from the base class and wraps the setting's tournament caption data in a
 * caption view model. That caption view model is formatted with the bean's format provider and
 * exposed read-only for binding.
 */
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.View;
using UIC = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket.View
{
	public partial class TicketToTournamentDescriptionView : UserControl
	{
		public TicketToTournamentDescriptionView()
		{
			InitializeComponent();
		}
	}

	internal class TicketToTournamentDescriptionViewModel : BonusSettingDescriptionViewModel
	{
		public TicketToTournamentDescriptionViewModel(BLSpecificTicketBonusSetting bonusSetting, BonusSettingsData bean) : base(bonusSetting, bean)
		{
			var tournament = bonusSetting.TournamentShortInfo;
			TournamentCaptionData = new UIC.TournamentCaptionDataViewModel(tournament.TournamentCaptionData, bean.FormatProvider);
		}

		public UIC.TournamentCaptionDataViewModel TournamentCaptionData { get; }
	}
}
