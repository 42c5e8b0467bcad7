/*
 * Turns one suspicious poker hand report into display items: one suspicion item for each attribute
 * flagged on the hand, plus a separate item when the hero is a new player. SetData refills the
 * shared observable collection in place. It sends each attribute through Create, which picks a
 * subtype and copies the report fields that subtype shows. The format provider given to the list
 * view model is passed on unchanged to the two subtypes that carry Money amounts. The code-behind
 * class only loads its XAML.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.HandAttribute;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands.View.Details.Suspicions
{
    /// <summary>
    /// Логика взаимодействия для PlayerSuspicionsListView.xaml
    /// </summary>
    public partial class PlayerSuspicionsListView : UserControl
    {
        public PlayerSuspicionsListView()
        {
            InitializeComponent();
        }
    }

    internal class PlayerSuspicionsListViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing field for NewPlayerSuspicionViewModel. It is null after any SetData call whose
        /// hero is not a new player.
        /// </summary>
        private NewPlayerSuspicionViewModel newPlayerSuspicionViewModel;

        /// <summary>
        /// Not used for formatting in this class. It is only passed to the Pbl and Fr suspicion
        /// items.
        /// </summary>
        private readonly IFormatProvider formatProvider;

        public PlayerSuspicionsListViewModel(IFormatProvider formatProvider)
        {
            this.formatProvider = formatProvider;
            // The collection is created once and never replaced. SetData clears and refills this
            // same instance, so anything bound to it keeps working across hands.
            PlayerSuspicionViewModels = new ObservableCollection<PlayerSuspicionViewModel>();
        }

        public ObservableCollection<PlayerSuspicionViewModel> PlayerSuspicionViewModels { get; }

        public NewPlayerSuspicionViewModel NewPlayerSuspicionViewModel
        {
            get { return newPlayerSuspicionViewModel; }
            private set { SetPropertyValue(ref newPlayerSuspicionViewModel, value); }
        }
        
        /// <summary>
        /// Items are added in the order of PlayerHandAttributes, and a repeated attribute gives a
        /// repeated item. If Create throws for an unknown attribute, the list keeps the items
        /// already added. NewPlayerSuspicionViewModel also keeps its value from the previous call,
        /// because it is reset only after the loop.
        /// </summary>
        public void SetData(SuspiciousPokerHandReport suspiciousPokerHand)
        {
            PlayerSuspicionViewModels.Clear();

            foreach (var playerSuspicion in suspiciousPokerHand.PlayerHandAttributes)
            {
                PlayerSuspicionViewModels.Add(Create(playerSuspicion, suspiciousPokerHand));
            }
            
            // The reset is needed because the branch below only ever sets a value. Without it, a
            // hand whose hero is not new would keep the previous hand's item.
            NewPlayerSuspicionViewModel = null;
            if (suspiciousPokerHand.HeroInfo.NewPlayer)
            {
                // The flag comes from the winner, but the nickname comes from the hero. For
                // example, if the hero is new and the winner is not, the item shows the hero's
                // nickname with IsWinnerNewPlayer set to false.
                NewPlayerSuspicionViewModel = new NewPlayerSuspicionViewModel(
                    suspiciousPokerHand.WinnerInfo.NewPlayer, 
                    suspiciousPokerHand.HeroNickname
                );
            }
        }

        /// <summary>
        /// Every branch labels its item with the hero's nickname. The report fields each case reads
        /// are specific to that attribute: stack loss for Pbl, the call amount for Fr, equity for
        /// Fe, and the hero's card combinations for Fsh.
        /// </summary>
        private PlayerSuspicionViewModel Create(
            PlayerHandAttributeType playerHandAttributeType, 
            SuspiciousPokerHandReport suspiciousPokerHand)
        {
            string nickname = suspiciousPokerHand.HeroNickname;
            switch (playerHandAttributeType)
            {
                case PlayerHandAttributeType.Pbl:
                    return new PreflopBigLooseSuspicionViewModel(
                        suspiciousPokerHand.StackLostPercent,
                        suspiciousPokerHand.Bets,
                        suspiciousPokerHand.Stack,
                        nickname,
                        formatProvider
                    );
                case PlayerHandAttributeType.Fr:
                    return new FoldOnSmallRaiseSuspicionViewModel(
                        suspiciousPokerHand.NeedToCallPercent,
                        suspiciousPokerHand.NeedToCall,
                        nickname,
                        formatProvider
                    );
                case PlayerHandAttributeType.Fe:
                    return new FoldWithBigEquitySuspicionViewModel(
                        suspiciousPokerHand.Equity,
                        nickname
                    );
                case PlayerHandAttributeType.Fsh:
                    return new FoldWithStrongHandSuspicionViewModel(
                        suspiciousPokerHand.HeroInfo.CardsCombinations,
                        nickname
                    );
                default:
                    // This is reached for any enum value other than the four handled above,
                    // including an undefined numeric value.
                    throw new ArgumentOutOfRangeException(nameof(playerHandAttributeType), playerHandAttributeType, null);
            }
        }
    }

    /// <summary>
    /// Copies the combination name and its cards text once at construction. Later changes to the
    /// source CardsCombination are not reflected.
    /// </summary>
    internal class CardsCombinationViewModel : BaseViewModel
    {
        public CardsCombinationViewModel(CardsCombination cardsCombination)
        {
            CombinationName = cardsCombination.CombinationName;
            CombinationCards = cardsCombination.Cards;
        }

        public string CombinationName { get; }

        public string CombinationCards { get; }
    }
    
    /// <summary>
    /// Common base for every item in the suspicion list and for the separate new-player item. It
    /// carries only the nickname that the item is about.
    /// </summary>
    public abstract class PlayerSuspicionViewModel : BaseViewModel
    {
        protected PlayerSuspicionViewModel(string nickname)
        {
            Nickname = nickname;
        }
        
        public string Nickname { get; }
    }

    public class PreflopBigLooseSuspicionViewModel : PlayerSuspicionViewModel
    {
        /// <summary>
        /// Stores the raw percent and Money values together with the format provider. No formatting
        /// or calculation happens here.
        /// </summary>
        public PreflopBigLooseSuspicionViewModel(decimal stackLostPercent, Money bets, Money stack, string nickname, IFormatProvider formatProvider) : base(nickname)
        {
            StackLostPercent = stackLostPercent;
            Bets = bets;
            Stack = stack;
            FormatProvider = formatProvider;
        }

        public decimal StackLostPercent { get; }

        public Money Bets { get; }

        public Money Stack { get; }

        public IFormatProvider FormatProvider { get; }
    }
    
    public class FoldOnSmallRaiseSuspicionViewModel : PlayerSuspicionViewModel
    {
        /// <summary>
        /// Same pattern as the Pbl item: it stores the percent, the amount and the provider, and
        /// computes nothing.
        /// </summary>
        public FoldOnSmallRaiseSuspicionViewModel(decimal needToCallPercent, Money needToCall, string nickname, IFormatProvider formatProvider) : base(nickname)
        {
            NeedToCallPercent = needToCallPercent;
            NeedToCall = needToCall;
            FormatProvider = formatProvider;
        }

        public decimal NeedToCallPercent { get; }

        public Money NeedToCall { get; }

        public IFormatProvider FormatProvider { get; }
    }
    
    public class FoldWithBigEquitySuspicionViewModel : PlayerSuspicionViewModel
    {
        public FoldWithBigEquitySuspicionViewModel(decimal equity, string nickname) : base(nickname)
        {
            Equity = equity;
        }

        public decimal Equity { get; }
    }
    
    internal class FoldWithStrongHandSuspicionViewModel : PlayerSuspicionViewModel
    {
        /// <summary>
        /// The collection is a snapshot built from cardsCombinations at construction. An empty
        /// Combinations list gives an empty collection.
        /// </summary>
        public FoldWithStrongHandSuspicionViewModel(CardsCombinationsList cardsCombinations, string nickname) : base(nickname)
        {
            Combinations = new ObservableCollection<CardsCombinationViewModel>(
                cardsCombinations.Combinations.Select(cardsCombination =>
                    new CardsCombinationViewModel(cardsCombination)));
        }

        public ObservableCollection<CardsCombinationViewModel> Combinations { get; }
    }
    
    /// <summary>
    /// The list view model never adds this to PlayerSuspicionViewModels. It is exposed only through
    /// the NewPlayerSuspicionViewModel property.
    /// </summary>
    public class NewPlayerSuspicionViewModel : PlayerSuspicionViewModel
    {
        public NewPlayerSuspicionViewModel(bool isWinnerNewPlayer, string nickname) : base(nickname)
        {
            IsWinnerNewPlayer = isWinnerNewPlayer;
        }

        public bool IsWinnerNewPlayer { get; }
    }
}
