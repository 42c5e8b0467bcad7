/*
 * Master-detail screen pairing a grid of suspicious hands with the details panel. The view passes
 * its XAML grid to the base class. The view model's SetDetails override receives the current
 * selection, loads the first selected hand into the details view model, and uses ShowDetails to
 * toggle the panel.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands.View.Details;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base.MasterDetail;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands.View
{
    /// <summary>
    /// Логика взаимодействия для SuspiciousPokerHandView.xaml
    /// </summary>
    public partial class SuspiciousPokerHandView : MasterDetailReportView
    {
        public SuspiciousPokerHandView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the grid declared in the XAML so the base view can work with it.
        /// </summary>
        protected override ReportGridView GetReportGridView()
        {
            return ReportGridView;
        }
    }

    internal class SuspiciousPokerHandViewModel : MasterDetailReportViewModel
    {
        public SuspiciousPokerHandViewModel(ReportGridViewModel reportGridViewModel, SuspiciousPokerHandDetailsViewModel suspiciousPokerHandDetailsViewModel) : base(reportGridViewModel)
        {
            PokerHandDetailsViewModel = suspiciousPokerHandDetailsViewModel;
        }
        
        private bool showDetails;

        public SuspiciousPokerHandDetailsViewModel PokerHandDetailsViewModel { get; }

        public bool ShowDetails
        {
            get { return showDetails; }
            set { SetPropertyValue(ref showDetails, value); }
        }

        /// <summary>
        /// With several rows selected, only the first is shown. The cast to
        /// SuspiciousPokerHandReport happens when First reads that element, so a different BLBase
        /// type throws InvalidCastException.
        /// </summary>
        protected override void SetDetails(IReadOnlyList<BLBase> selectedObjects)
        {
            if (selectedObjects.Any())
            {
                var suspiciousPokerHandReport = selectedObjects.Cast<SuspiciousPokerHandReport>().First();

                PokerHandDetailsViewModel.SetData(suspiciousPokerHandReport);

                ShowDetails = true;
            }
            else
            {
                // Hiding the panel does not clear it, so the details view model still holds the
                // last shown hand.
                ShowDetails = false;
            }
        }
    }
}
