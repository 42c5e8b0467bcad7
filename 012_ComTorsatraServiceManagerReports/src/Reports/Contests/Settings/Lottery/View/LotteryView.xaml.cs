using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Lottery.View
{
    /// <summary>
    /// Parameters of a lottery contest; the view binds to LotteryViewModel.
    /// </summary>
    internal partial class LotteryView : UserControl
    {
        public LotteryView()
        {
            InitializeComponent();
        }
    }
}
