/*
 * Abstract base for the game-parameters part of a poker table group editor. It forwards loading,
 * defaults, saving and read-only mode to a game speed view model, and keeps MoneyFormat current by
 * listening for wallet changes on the messenger. Subclasses supply the table attributes and may
 * use the protected messenger and service.
 */
using DevExpress.Mvvm;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.ChinesePoker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn;

using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;

using System.Collections.Generic;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game
{
    internal abstract class PokerTableGroupGameParametersViewModel : BasePokerTableGroupViewModel
    {
        protected readonly IMessenger messenger;

        /// <summary>
        /// Game speed editor that receives every settings call made on this class.
        /// </summary>
        private readonly GameSpeedPokerTableViewModel pokerChineseTableGameSpeedViewModel;
        protected readonly GameService service;

        private IMoneyFormat moneyFormat;

        protected PokerTableGroupGameParametersViewModel(IMessenger messenger, GameSpeedPokerTableViewModel pokerChineseTableGameSpeedViewModel, GameService service)
        {
            this.messenger = messenger;
            this.pokerChineseTableGameSpeedViewModel = pokerChineseTableGameSpeedViewModel;
            this.service = service;

            // Subscribes this instance, so each WalletChangedMessage sent through the messenger
            // replaces MoneyFormat and raises a change notification through SetPropertyValue.
            MessengerExtensions.Register<WalletChangedMessage>(messenger, this, OnWalletChanged);
            OpenGameSpeedDocLinkCommand = new DelegateCommand(OpenGameSpeedDocLink);
        }

        public IMoneyFormat MoneyFormat
        {
            get => moneyFormat;
            set => SetPropertyValue(ref moneyFormat, value, nameof(MoneyFormat));
        }

        public abstract IReadOnlyList<PokerTableAttribute> GetPokerTableAttributes();

        public ICommand OpenGameSpeedDocLinkCommand { get; }

        public override void SetViewMode()
        {
            IsReadOnly = true;
            // The game speed view model has its own read-only flag, so it is set here as well;
            // without this its fields would stay editable in view mode.
            pokerChineseTableGameSpeedViewModel.IsReadOnly = IsReadOnly;
        }

        public override void SetSettings(PokerTableGroupSetting pokerTableSetting) => pokerChineseTableGameSpeedViewModel.SetSettings(pokerTableSetting);

        public override void SetDefault() => pokerChineseTableGameSpeedViewModel.SetDefault();

        public override void Save(PokerTableGroupSetting pokerTableSetting) => pokerChineseTableGameSpeedViewModel.Save(pokerTableSetting);

        private void OnWalletChanged(WalletChangedMessage obj) => MoneyFormat = obj.MoneyFormat;

        /// <summary>
        /// Opens the game speed help page, resolved against the service's web doc page URL.
        /// </summary>
        private void OpenGameSpeedDocLink() => WebDocPages.DOCS_URL_POKER_TABLE_GAME_SPEED_MODE.Open(service.WebDocPageUrl);
    }
}
