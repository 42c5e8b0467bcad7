/*
 * Code-behind for the accessibility settings view; the constructor only builds the XAML-defined
 * controls through InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Accessibility
{
    public partial class AccessibilityView : UserControl
    {
        public AccessibilityView()
        {
            InitializeComponent();
        }
    }
}
