using System.Windows.Controls;

using Com.Torsatra.ServiceManager.Reports.Common.Views;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.View
{
	public partial class DetailedView : UserControl
	{
		/// <summary>
		/// The layout control is declared empty in XAML and its content is supplied elsewhere.
		/// </summary>
		public DetailedView()
		{
			InitializeComponent();
		}
	}
}
