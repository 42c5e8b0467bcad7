/*
 * Code-behind for the password option view; its constructor only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password
{
    public partial class PasswordView : UserControl
    {
        public PasswordView()
        {
            InitializeComponent();
        }
    }
}
