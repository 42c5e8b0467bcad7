/*
 * Code-behind for a WPF user control whose constructor only loads the layout defined in markup.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData.View
{
	public partial class TournamentSettingsCaptionDataView : UserControl
	{
		public TournamentSettingsCaptionDataView()
		{
			InitializeComponent();
		}
	}
}
