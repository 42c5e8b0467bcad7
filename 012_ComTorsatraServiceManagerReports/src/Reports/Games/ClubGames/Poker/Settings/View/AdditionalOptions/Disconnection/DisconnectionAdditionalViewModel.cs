/*
 * View model for the disconnection protection option; beyond the base class, its only behaviour is
 * choosing the documentation page by game type. It remembers the value from the latest
 * GameMetaTypeChangedMessage and uses the Chinese poker page when that value is ChinesePoker,
 * otherwise the poker page.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Disconnection
{
    internal class DisconnectionAdditionalViewModel: BasePokerTableGroupOptionViewModel
    {
        /// <summary>
        /// Until the first GameMetaTypeChangedMessage arrives, this holds the enum's default value.
        /// </summary>
        private GameMetaType gameMetaType;

        public DisconnectionAdditionalViewModel(IMessenger messenger)
                : base(messenger, PokerTableGroupOptionType.Disconnection)
        {
            messenger.Register<GameMetaTypeChangedMessage>(this, (message) => { gameMetaType = message.GameMetaType; });
        }

        protected override WebDocPage DocPage
        {
            get
            {
                return gameMetaType == GameMetaType.ChinesePoker
                    ? WebDocPages.DOCS_URL_CHINESE_TABLE_DISCONNECTION_PROTECTION
                    : WebDocPages.DOCS_URL_POKER_TABLE_DISCONNECTION_PROTECTION;
            }
        }
    }
}
