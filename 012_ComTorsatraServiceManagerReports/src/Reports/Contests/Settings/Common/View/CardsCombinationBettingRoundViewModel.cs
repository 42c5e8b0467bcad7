/*
 * Combines the pocket-cards editor with a betting-round editor into one panel model and forwards
 * every operation to both. The cards model is passed in, the betting-round model is created here,
 * and the combination list and selected key are exposed straight from the cards model. Read-only
 * state, game type changes, loading and saving each go to the cards model first and then to the
 * betting-round model. Loading and saving hand the cards model only the PocketCardsCombination
 * part.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.BettingRound.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.CardsCombination.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SpecificCombination;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.View
{
    internal class CardsCombinationBettingRoundViewModel : BaseViewModel
    {
        public CardsCombinationBettingRoundViewModel(CardsCombinationViewModel cardsCombinationViewModel)
        {
            CardsCombinationViewModel = cardsCombinationViewModel;
            BettingRoundViewModel = new BettingRoundViewModel();
        }

        public CardsCombinationViewModel CardsCombinationViewModel { get; }
        public BettingRoundViewModel BettingRoundViewModel { get; }

        public CardCombinationsSingleSelectViewModel CardCombinationsSingleSelectViewModel =>
            CardsCombinationViewModel.CardCombinationsSingleSelectViewModel;

        /// <summary>
        /// Holds no state of its own: reading or setting goes through to the cards model's nested
        /// single-select.
        /// </summary>
        public BLBaseGUID SelectedCombination
        {
            get => CardsCombinationViewModel.SelectedCombination;
            set => CardsCombinationViewModel.SelectedCombination = value;
        }

        public void SetReadOnly(bool isReadOnly)
        {
            IsReadOnly = isReadOnly;
            CardsCombinationViewModel.SetReadOnly(isReadOnly);
            BettingRoundViewModel.IsReadOnly = isReadOnly;
        }

        /// <summary>
        /// Both children receive the same config; only the cards model takes the game type, which
        /// it needs for server validation.
        /// </summary>
        public void GameTypeChanged(BLBaseGUID selectedGameType, SclGameTypeConfig gameConfig)
        {
            CardsCombinationViewModel.GameTypeChanged(selectedGameType, gameConfig);
            BettingRoundViewModel.GameTypeChanged(gameConfig);
        }

        public void SetData(ICardsCombinationBettingRound cardsCombinationBettingRound)
        {
            CardsCombinationViewModel.SetData(cardsCombinationBettingRound.PocketCardsCombination);
            BettingRoundViewModel.SetData(cardsCombinationBettingRound);
        }

        public void Save(ICardsCombinationBettingRound cardsCombinationBettingRound)
        {
            CardsCombinationViewModel.Save(cardsCombinationBettingRound.PocketCardsCombination);
            BettingRoundViewModel.Save(cardsCombinationBettingRound);
        }
    }
}
