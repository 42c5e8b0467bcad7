/*
 * Drives the details panel for one selected hand by combining the suspicion list with two report
 * view models, one for common hand info and one for per-player info. Init must run before data is
 * pushed, and it initializes only the two report view models. SetData then updates all three parts
 * from one SuspiciousPokerHandReport: the hero nickname, the suspicion list, a one-row common
 * report, and a two-row personal report.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands.View.Details.Suspicions;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands.View.Details
{
    /// <summary>
    /// Логика взаимодействия для SuspiciousPokerHandDetailsView.xaml
    /// </summary>
    public partial class SuspiciousPokerHandDetailsView : UserControl
    {
        public SuspiciousPokerHandDetailsView()
        {
            InitializeComponent();
        }
    }

    internal class SuspiciousPokerHandDetailsViewModel : BaseViewModel
    {
        private string playerNickName;

        public SuspiciousPokerHandDetailsViewModel(
            PlayerSuspicionsListViewModel playerSuspicionsListViewModel, 
            ReportViewModel commonViewModel,
            ReportViewModel personalViewModel)
        {
            CommonViewModel = commonViewModel;
            PersonalViewModel = personalViewModel;
            PlayerSuspicionsListViewModel = playerSuspicionsListViewModel;
        }

        public ReportViewModel CommonViewModel { get; }

        public ReportViewModel PersonalViewModel { get; }

        public PlayerSuspicionsListViewModel PlayerSuspicionsListViewModel { get; }

        public string PlayerNickName
        {
            get { return playerNickName; }
            private set { SetPropertyValue(ref playerNickName, value); }
        }

        /// <summary>
        /// Only the report view models are initialized here. PlayerSuspicionsListViewModel needs no
        /// setup beyond its constructor.
        /// </summary>
        public void Init()
        {
            CommonViewModel.Init();
            PersonalViewModel.Init();
        }
        
        public void SetData(SuspiciousPokerHandReport suspiciousPokerHand)
        {
            // The nickname shown in the header is the hero's, the same nickname that every
            // suspicion item carries.
            PlayerNickName = suspiciousPokerHand.HeroNickname;
            
            PlayerSuspicionsListViewModel.SetData(suspiciousPokerHand);
            
            // The hand is wrapped in a one-element array, so the common report always shows a
            // single row.
            CommonViewModel.RefreshData(new []{ new SuspiciousPokerHandCommonInfoReport(suspiciousPokerHand) });
            // The two rows are always in this order, hero first and winner second, each tagged
            // with a fixed label.
            PersonalViewModel.RefreshData(new[]
            {
                new SuspiciousPokerHandGamerInfoReport("Hero", suspiciousPokerHand.HeroInfo),
                new SuspiciousPokerHandGamerInfoReport("Winner", suspiciousPokerHand.WinnerInfo),
            });
        }
    }
}
