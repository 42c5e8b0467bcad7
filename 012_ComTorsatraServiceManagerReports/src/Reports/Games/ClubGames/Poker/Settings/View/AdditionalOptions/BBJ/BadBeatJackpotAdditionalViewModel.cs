/*
 * View model for the bad beat jackpot option of a poker table group, together with its embedded
 * jackpot selection list. Whether the option is available depends on two flags kept from messenger
 * broadcasts, one from the selected game and one from the pocket wallet's attribute, combined with
 * IsEditable. Each change to these recomputes the enabled state and the disabled tooltip. When a
 * game that allows the option is chosen, active bad beat jackpots for that game are loaded
 * asynchronously into the list. The jackpot id given earlier through SetJackpotId is then
 * reselected if the list contains it. Validation runs only while the option is checked.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BBJ;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BBJ
{
    internal class BadBeatJackpotAdditionalViewModel : BasePokerTableGroupOptionViewModel
    {
        private readonly JackpotService jackpotService;
        private readonly GameService gameService;

        /// <summary>
        /// Jackpot to preselect; it is applied when a load completes, so it must be set before that
        /// load finishes to take effect.
        /// </summary>
        private BLBaseGUID jackpotId;
        private bool isEnabledByGameType;
        private string gameTypeCaption;
        private bool isEnabledByWalletAttribute;
        private string pocketWalletCaption;

        private const string TOOLTIP_MESSAGE = "Bad beat jackpot (BBJ) is an additional prize paid" +
                                               " for player who got \"bad beat\" (lose hand with very good combination)" +
                                               "\nBBJ prize is formed from special \"jackpot fee\" " +
                                               "paid by players from every pot played on BBJ tables";

        public BadBeatJackpotAdditionalViewModel(IMessenger messenger,
            TableGroupFeatureManagerService featureManagerService,
            JackpotService jackpotService,
            GameService gameService,
            BadBeatJackpotNavigationService badBeatJackpotNavigationService)
            : base(messenger, PokerTableGroupOptionType.BBJ)
        {
            this.jackpotService = jackpotService;
            this.gameService = gameService;
            // Both flags start true, so the first message to arrive decides only its own
            // condition; for example, a wallet message alone leaves the game condition passing.
            isEnabledByGameType = true;
            isEnabledByWalletAttribute = true;
            // The option is hidden when the feature manager reports the bad beat jackpot feature
            // as off.
            OptionVisible = featureManagerService.BadBeatJackpotFeatureEnabled;
            BadBeatJackpotSingleSelectionViewModel =
                new BadBeatJackpotSingleSelectionViewModel(badBeatJackpotNavigationService);

            messenger.Register<GameChangedMessage>(this, OnGameChanged);
            messenger.Register<WalletChangedMessage>(this, OnWalletChanged);
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_POKER_TABLE_BBJ;

        public BadBeatJackpotSingleSelectionViewModel BadBeatJackpotSingleSelectionViewModel { get; }

        public void SetJackpotId(BLBaseGUID jackpotId)
        {
            this.jackpotId = jackpotId;
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            messenger.Send(new BadBeatJackpotOptionCheckedMessage(optionChecked));
        }

        private async void OnGameChanged(GameChangedMessage message)
        {
            isEnabledByGameType = message.IsBBJEnabled;
            gameTypeCaption = message.GameTypeCaption;
            // The game type id is handed to the selection list so that a jackpot created from it
            // uses this game type.
            BadBeatJackpotSingleSelectionViewModel.SetGameTypeId(message.GameTypeId);
            UpdateOptionEnabled();

            // Games that don't allow the option trigger no load, and the list keeps whatever items
            // it already had.
            if (!isEnabledByGameType)
            {
                return;
            }

            // Because this handler is async void and nothing awaits it, load failures are caught
            // and reported here.
            try
            {
                await InitJackpot(message.GameName);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        private void OnWalletChanged(WalletChangedMessage message)
        {
            var pocketWallet = message.PocketWallet;
            // Without a pocket wallet the option is disabled, and the wallet used for creating
            // jackpots is cleared.
            if (pocketWallet != null)
            {
                var walletType = gameService.GetWalletTypeFunc(pocketWallet.Wallet);
                // The option is allowed only when the wallet type's attribute is one of those
                // listed in WalletAttributes.General.
                isEnabledByWalletAttribute = WalletAttributes.General.Contains(walletType.WalletAttribute);
                pocketWalletCaption = pocketWallet.Caption;
                BadBeatJackpotSingleSelectionViewModel.SetWalletId(pocketWallet.Wallet);
            }
            else
            {
                isEnabledByWalletAttribute = false;
                pocketWalletCaption = null;
                BadBeatJackpotSingleSelectionViewModel.SetWalletId(null);
            }

            UpdateOptionEnabled();
        }

        private void UpdateOptionEnabled()
        {
            // All three conditions must hold. For example, a game that allows the option with a
            // general wallet is still disabled when IsEditable is false.
            var isEnabled = isEnabledByGameType && isEnabledByWalletAttribute && IsEditable;
            EnableOption(isEnabled);
            UpdateTooltip();
        }

        private void UpdateTooltip()
        {
            // When both conditions fail, the game-type reason takes priority over the wallet
            // reason. When both pass, the tooltip is left as it was.
            if (!isEnabledByGameType)
            {
                DisabledOptionTooltip = $"{TOOLTIP_MESSAGE}\nNot available for {gameTypeCaption}";
            }
            else if (!isEnabledByWalletAttribute)
            {
                DisabledOptionTooltip = $"{TOOLTIP_MESSAGE}\nNot available for {pocketWalletCaption}";
            }
        }

        private async Task InitJackpot(string gameName)
        {
            var eventArgs = await jackpotService.LoadJackpot(gameName);

            OnJackpotsLoaded(eventArgs);
        }

        private void OnJackpotsLoaded(DictionaryServiceResult<BLEntityItem> eventArgs)
        {
            // A load that reports not loaded leaves the current list and selection untouched.
            if (!eventArgs.IsLoaded)
            {
                return;
            }

            // The whole list is replaced, with each jackpot becoming an item keyed by its Guid and
            // captioned with its name.
            BadBeatJackpotSingleSelectionViewModel.Items = new ObservableCollection<GuidItemViewModel>(
                eventArgs.Objects.Select(badBeatJackpot =>
                    new GuidItemViewModel(badBeatJackpot.Guid, badBeatJackpot.Name, true, true)));

            // The stored id is restored only if it appears in the newly loaded items; otherwise
            // SelectedKey is not touched.
            if (jackpotId != null && BadBeatJackpotSingleSelectionViewModel.Items.Any(item => item.Key.Equals(jackpotId)))
            {
                BadBeatJackpotSingleSelectionViewModel.SelectedKey = jackpotId;
            }
        }

        public override bool Validate()
        {
            // An unchecked option skips base validation and always passes.
            if (OptionChecked)
            {
                return base.Validate();
            }

            return true;
        }
    }
}
