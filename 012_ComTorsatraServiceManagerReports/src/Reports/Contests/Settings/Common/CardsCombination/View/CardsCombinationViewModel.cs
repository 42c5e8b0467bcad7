/*
 * Edits the optional pocket-cards condition of a card combination: whether pocket cards are
 * required, the two card codes, and whether they must be suited or paired. It sits alongside a
 * nested single-select of combinations. GameTypeChanged loads the game's combinations, enables or
 * disables pocket cards, and picks the input mask. It also stores the game type that
 * RunValidationCall later sends to the server validator. Editing the cards or their flags resets
 * cardsValid to true, so a server rejection only shows until the next edit. ValidateProperty
 * merges the local rank/suit rules with that server result, while SetData loads a stored
 * PocketCardsCombination and Save writes one back.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CardCombination;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.CardsCombination.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SpecificCombination;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.CardsCombination.View
{
    internal class CardsCombinationViewModel : BaseValidateViewModel, IAsyncValidationViewModel
    {
        private bool pocketCards;
        private string pocketCard1;
        private string pocketCard2;
        private bool suitedPocketCards;
        private bool suitedPocketCardsEnabled;
        private bool pairedPocketCards;
        private bool pairedPocketCardsEnabled;
        private string cardMask;

        private bool pocketCardsEnabled;
        /// <summary>
        /// Outcome of the last server check from RunValidationCall; true until a check fails, and
        /// set back to true by every card or flag edit so a stale rejection is not shown.
        /// </summary>
        private bool cardsValid;
        private readonly SCLPocketCardsValidator validator;
        /// <summary>
        /// Game type from the last GameTypeChanged call; RunValidationCall sends it, so
        /// GameTypeChanged must run before validation.
        /// </summary>
        private BLBaseGUID selectedGameType;

        public CardsCombinationViewModel(SCLPocketCardsValidator validator)
        {
            this.validator = validator;
            // Start as valid so the server-combination error is not raised before any check has
            // run.
            ResetCardsValid();
            CardCombinationsSingleSelectViewModel = new CardCombinationsSingleSelectViewModel();
        }

        public CardCombinationsSingleSelectViewModel CardCombinationsSingleSelectViewModel { get; }

        /// <summary>
        /// Turning pocket cards on or off recomputes which of the suited and paired flags may be
        /// used, and drops any card errors and the server result.
        /// </summary>
        public bool PocketCards
        {
            get { return pocketCards; }
            set
            {
                if (SetPropertyValue(ref pocketCards, value))
                {
                    EnableSuitedAndPairedCards();
                    ClearPocketCardsError();
                }
            }
        }

        public bool PocketCardsEnabled
        {
            get { return pocketCardsEnabled; }
            set { SetPropertyValue(ref pocketCardsEnabled, value); }
        }

        public string CardMask
        {
            get { return cardMask; }
            set { SetPropertyValue(ref cardMask, value); }
        }

        public string PocketCard1
        {
            get { return pocketCard1; }
            set
            {
                if (SetPropertyValue(ref pocketCard1, value))
                    ValidatePocketCard1();
            }
        }

        public string PocketCard2
        {
            get { return pocketCard2; }
            set
            {
                // Either card changing re-runs the PocketCard1 validation, because that rule
                // compares both cards.
                if (SetPropertyValue(ref pocketCard2, value))
                    ValidatePocketCard1();
            }
        }

        /// <summary>
        /// Suited and paired exclude each other: checking one disables the other, and
        /// PairedPocketCards does the same in reverse.
        /// </summary>
        public bool SuitedPocketCards
        {
            get { return suitedPocketCards; }
            set
            {
                if (SetPropertyValue(ref suitedPocketCards, value))
                {
                    PairedPocketCardsEnabled = !SuitedPocketCards;
                    ClearPocketCardsError();
                }
            }
        }

        public bool SuitedPocketCardsEnabled
        {
            get { return suitedPocketCardsEnabled; }
            set { SetPropertyValue(ref suitedPocketCardsEnabled, value); }
        }

        public bool PairedPocketCards
        {
            get { return pairedPocketCards; }
            set
            {
                if (SetPropertyValue(ref pairedPocketCards, value))
                {
                    SuitedPocketCardsEnabled = !PairedPocketCards;
                    ClearPocketCardsError();
                }
            }
        }

        public bool PairedPocketCardsEnabled
        {
            get { return pairedPocketCardsEnabled; }
            set { SetPropertyValue(ref pairedPocketCardsEnabled, value); }
        }

        /// <summary>
        /// Passes straight through to the nested single-select, so the key is held only there.
        /// </summary>
        public BLBaseGUID SelectedCombination
        {
            get { return CardCombinationsSingleSelectViewModel.SelectedKey; }
            set
            {
                CardCombinationsSingleSelectViewModel.SelectedKey = value;
            }
        }

        /// <summary>
        /// The two flags can only be offered while pocket cards are both available for the game and
        /// switched on; then each is offered unless the other is checked, e.g. PairedPocketCards
        /// true leaves SuitedPocketCardsEnabled false.
        /// </summary>
        private void EnableSuitedAndPairedCards()
        {
            if (PocketCardsEnabled && PocketCards)
            {
                SuitedPocketCardsEnabled = !PairedPocketCards;
                PairedPocketCardsEnabled = !SuitedPocketCards;
            }
            else
            {
                SuitedPocketCardsEnabled = false;
                PairedPocketCardsEnabled = false;
            }
        }

        private void ResetCardsValid()
        {
            cardsValid = true;
        }

        /// <summary>
        /// Clears the server result first, then validates PocketCard1, whose rule in
        /// ValidateProperty covers both cards.
        /// </summary>
        private void ValidatePocketCard1()
        {
            ResetCardsValid();
            Validate(nameof(PocketCard1));
        }

        public void GameTypeChanged(BLBaseGUID gameType, SclGameTypeConfig gameConfig)
        {
            selectedGameType = gameType;

            CardCombinationsSingleSelectViewModel.SetCombinationGroups(gameConfig.CombinationGroups);
            // Keeps the user's combination across game types when the new config has one with the
            // same name as the current selection; otherwise the first entry is selected.
            // SingleOrDefault requires the names in gameConfig.Combinations to be unique.
            Combination combination = CardCombinationsSingleSelectViewModel.SelectedItem != null
                ? gameConfig.Combinations.Values.SingleOrDefault(x =>
                    x.Name == CardCombinationsSingleSelectViewModel.SelectedItem.Value)
                : null;
            if (combination != null)
                SelectedCombination = combination.Id;
            else
                CardCombinationsSingleSelectViewModel.SelectFirst();

            if (gameConfig.HasPocketCards)
            {
                PocketCardsEnabled = gameConfig.HasPocketCards;
            }
            else
            {
                // PocketCardsEnabled is cleared before PocketCards so the PocketCards setter sees
                // pocket cards unavailable and disables both suited and paired.
                PocketCardsEnabled = false;
                PocketCards = false;
            }

            // Games whose deck starts from 6 get a different regular-expression mask for the card
            // inputs.
            ValidityData validityData = gameConfig.DeckStartsFrom6
                ? LocalValidityMasks.CardFrom6
                : LocalValidityMasks.Card;
            CardMask = validityData.RegExpMask;
        }

        public async Task<bool> RunValidationCall()
        {
            // With pocket cards off there is nothing to check on the server, so validation passes.
            if (!PocketCardsEnabled || !PocketCards)
                return true;
            ResetCardsValid();

            SCLPocketCardsValidationArgs args =
                new SCLPocketCardsValidationArgs(selectedGameType, SelectedCombination, PocketCard1, PocketCard2)
                {
                    PocketCardsSuited = SuitedPocketCards,
                    PocketCardsPaired = PairedPocketCards
                };
            CallResult<bool> callResult = await validator.Validate(args);

            // A call that did not load counts as invalid, as does a false answer; ValidateProperty
            // then adds the cannot-form-the-combination error to PocketCard1.
            cardsValid = callResult.IsLoaded && callResult.Value;

            return cardsValid;
        }

        /// <summary>
        /// Checks the two card codes against the suited or paired flag locally. Each code is read
        /// as rank at index 0 and suit at index 1, and 'X' as a rank or 'x' as a suit on either
        /// card lifts that half of the rule. Empty or one-character input yields no error here.
        /// Example with SuitedPocketCards: "Ah" and "Kh" pass because the ranks differ and the
        /// suits match, while "Ah" and "As" fail on equal ranks.
        /// </summary>
        private ValidationError ValidatePocketCards()
        {
            if (string.IsNullOrWhiteSpace(PocketCard1) || string.IsNullOrWhiteSpace(PocketCard2))
                return null;

            if (PocketCard1.Length < 2 || PocketCard2.Length < 2)
                return null;

            char rank1 = PocketCard1[0];
            char rank2 = PocketCard2[0];
            char suit1 = PocketCard1[1];
            char suit2 = PocketCard2[1];

            bool rankNotSet = rank1 == 'X' || rank2 == 'X';
            bool suitNotSet = suit1 == 'x' || suit2 == 'x';

            if (SuitedPocketCards)
            {
                if ((rank1 == rank2 && !rankNotSet) || (suit1 != suit2 && !suitNotSet))
                {
                    return new ValidationError(
                        "Cards must have:\n- Different rank or rank of one of the cards must not be set." +
                        "\n- Same suit or suit of one of the cards must not be set.", false);
                }
            }

            if (PairedPocketCards)
            {
                if ((rank1 != rank2 && !rankNotSet) || (suit1 == suit2 && !suitNotSet))
                {
                    return new ValidationError(
                        "Cards must have:\n- Same rank or rank of one of the cards must not be set." +
                        "\n- Different suit or suit of one of the cards must not be set.", false);
                }
            }

            return null;
        }

        protected override System.Collections.Generic.IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(PocketCard1):
                {
                    // Nothing is required while pocket cards are off.
                    if (!PocketCardsEnabled || !PocketCards)
                        yield break;

                    if (!string.IsNullOrWhiteSpace(PocketCard1))
                    {
                        // The local rule error and the server error can both be returned together;
                        // the server one is added only when the last RunValidationCall failed.
                        ValidationError pocketCardsValidationError = ValidatePocketCards();
                        if (pocketCardsValidationError != null)
                            yield return pocketCardsValidationError;
                        if (cardsValid)
                            yield break;

                        yield return new ValidationError(Resources.SPECIFIED_POCKET_CARDS_CANT_FORM_THE_COMBINATION, false);
                    }
                    else
                    {
                        yield return new ValidationError("Poker card is required", false);
                    }

                    break;
                }

                case nameof(PocketCard2):
                {
                    // PocketCard2 only gets a required check; its pairing rule is reported under
                    // PocketCard1.
                    if (PocketCardsEnabled && PocketCards && string.IsNullOrWhiteSpace(PocketCard2))
                        yield return new ValidationError("Poker card is required", false);

                    break;
                }
            }
        }

        /// <summary>
        /// Resets the server result and removes errors from both card fields after a flag changes,
        /// since old messages may no longer apply.
        /// </summary>
        private void ClearPocketCardsError()
        {
            ResetCardsValid();
            ClearErrors(nameof(PocketCard1));
            ClearErrors(nameof(PocketCard2));
        }

        public void SetReadOnly(bool isReadOnly)
        {
            IsReadOnly = isReadOnly;
            CardCombinationsSingleSelectViewModel.IsReadOnly = isReadOnly;
        }

        /// <summary>
        /// Loads stored pocket cards only when the current game allows them and the stored
        /// combination requires them; otherwise the fields keep their current values. PocketCards
        /// is set first so that, when it changes, suited and paired become available before being
        /// assigned. With both stored flags true and neither box checked beforehand, Suited is set
        /// first and disables paired, so PairedPocketCards ends up false.
        /// </summary>
        public void SetData(PocketCardsCombination pocketCardsCombination)
        {
            if (!PocketCardsEnabled)
                return;

            if (!pocketCardsCombination.CombinationMustIncludePocketCards) 
                return;
            
            PocketCards = true;
            PocketCard1 = pocketCardsCombination.PocketCard1;
            PocketCard2 = pocketCardsCombination.PocketCard2;
            SuitedPocketCards = SuitedPocketCardsEnabled && pocketCardsCombination.PocketCardsSuited;
            PairedPocketCards = PairedPocketCardsEnabled && pocketCardsCombination.PocketCardsPaired;
        }

        /// <summary>
        /// Writes the cards only when pocket cards are available and on, and saves each flag only
        /// if it is also enabled; otherwise the stored pocket cards are reset.
        /// </summary>
        public void Save(PocketCardsCombination pocketCardsCombination)
        {
            if (PocketCardsEnabled && PocketCards)
                pocketCardsCombination.SetPocketCards(PocketCard1, PocketCard2,
                    PairedPocketCardsEnabled && PairedPocketCards, SuitedPocketCardsEnabled && SuitedPocketCards);
            else
                pocketCardsCombination.ResetPocketCards();
        }
    }
}
