/*
 * Code-behind for the game view. Besides loading the XAML, it formats the level length editor's
 * displayed text through a single LevelLengthFormatProvider created with the view.
 */
using System.Windows;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using DevExpress.Xpf.Editors;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Views
{
    /// <summary>
    /// Lógica de interacción para GameView.xaml
    /// </summary>
    public partial class GameView : UserControl
    {
        private readonly LevelLengthFormatProvider formatProvider;

        public GameView()
        {
            InitializeComponent();
            formatProvider = new LevelLengthFormatProvider();
        }

        /// <summary>
        /// Setting Handled to true makes the editor show this text in place of its own formatting
        /// of EditValue.
        /// </summary>
        private void LevelLengthTextEdit_OnCustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            e.DisplayText = string.Format(formatProvider, "{0}", e.EditValue);
            e.Handled = true;
        }
    }
}
