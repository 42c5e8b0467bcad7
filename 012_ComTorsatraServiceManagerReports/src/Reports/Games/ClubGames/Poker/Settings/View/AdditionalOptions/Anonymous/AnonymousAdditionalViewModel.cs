/*
 * View model for the anonymous tables option of a poker table group. It sets a fixed explanatory
 * tooltip for when the option is disabled. It also tracks the current game meta type from
 * messenger broadcasts, and that meta type decides which help page the option links to.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Anonymous
{
    internal class AnonymousAdditionalViewModel : BasePokerTableGroupOptionViewModel
    {
        /// <summary>
        /// Holds the last meta type received. DocPage reads it on every access, so the help page
        /// always follows the latest message.
        /// </summary>
        private GameMetaType gameMetaType;

        public AnonymousAdditionalViewModel(IMessenger messenger)
            : base(messenger, PokerTableGroupOptionType.Anonymous)
        {
            DisabledOptionTooltip = "On anonymous tables opponents' nicknames and avatars are replaced with generic ones, " +
                                    "so player cannot track opponent through tables";

            messenger.Register<GameMetaTypeChangedMessage>(this,
                message => { gameMetaType = message.GameMetaType; });
        }

        /// <summary>
        /// Chinese poker has its own help page, and every other meta type uses the general poker
        /// table page.
        /// </summary>
        protected override WebDocPage DocPage =>
            gameMetaType == GameMetaType.ChinesePoker
                ? WebDocPages.DOCS_URL_CHINESE_POKER_ANONYMOUS
                : WebDocPages.DOCS_URL_POKER_TABLE_ANONYMOUS;
    }
}
