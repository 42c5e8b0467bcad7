/*
 * Code-behind for the general tournament settings view; the constructor only builds the
 * XAML-defined controls through InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General
{
    public partial class TournamenSettingGeneralView : UserControl
    {
        public TournamenSettingGeneralView()
        {
            InitializeComponent();
        }
    }
}
