/*
 * User control whose behaviour lives entirely in its markup; the constructor only loads that
 * markup.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View
{
    /// <summary>
    /// Логика взаимодействия для FinalPrizesView.xaml
    /// </summary>
    public partial class FinalPrizesView : UserControl
    {
        public FinalPrizesView()
        {
            InitializeComponent();
        }
    }
}
