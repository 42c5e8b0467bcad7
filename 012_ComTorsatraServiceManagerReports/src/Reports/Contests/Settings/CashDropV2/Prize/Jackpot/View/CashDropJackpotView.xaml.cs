/*
 * Code-behind for the jackpot prize view; its constructor only loads the layout defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Jackpot.View
{
    /// <summary>
    /// Логика взаимодействия для CashDropJackpotView.xaml
    /// </summary>
    internal partial class CashDropJackpotView : UserControl
    {
        public CashDropJackpotView()
        {
            InitializeComponent();
        }
    }
}
