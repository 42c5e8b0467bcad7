/*
 * User control whose level-length editor shows its value as text formatted by one provider,
 * created in the constructor and reused for each display-text request.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game
{
    /// <summary>
    /// Interaction logic for GameView.xaml
    /// </summary>
    public partial class GameView : UserControl
    {
        private readonly LevelLengthFormatProvider formatProvider;

        public GameView()
        {
            InitializeComponent();

            formatProvider = new LevelLengthFormatProvider();
        }

        private void LevelLengthTextEdit_OnCustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            e.DisplayText = string.Format(formatProvider, "{0}", e.EditValue);
            // Marking the event handled makes the editor show this formatted text instead of its
            // default.
            e.Handled = true;
        }
    }
}
