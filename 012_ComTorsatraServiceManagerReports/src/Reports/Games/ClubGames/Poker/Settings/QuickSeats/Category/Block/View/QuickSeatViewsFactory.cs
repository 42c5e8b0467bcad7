/*
 * Builds one view factory per quick seat UI type, each wired to the same server, messenger and
 * player access rule navigation service. The constructor creates a session context from the server
 * and scopes the navigation service to the quick seat players filter access area. The wizard and
 * games list factories also receive the session's format provider and a games services factory of
 * their own. The direct link factory gets an internal link view model factory instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.List.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using DevExpress.Mvvm;
using QuickSeatGamesServicesFactory =
    Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.QuickSeatGamesServicesFactory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View
{
    internal class QuickSeatViewsFactory
    {
        #region Services

        private readonly IServer server;
        private readonly SessionContext sessionContext;
        private readonly Messenger messenger;
        private readonly PlayerAccessRuleNavigationService playerAccessRuleNavigationService;

        #endregion Services

        #region Constructors

        /// <summary>
        /// The session context must exist before the navigation service, since the access area
        /// comes from its constants.
        /// </summary>
        public QuickSeatViewsFactory(IServer server, Messenger messenger)
        {
            this.server = server;
            sessionContext = new SessionContext(this.server);
            playerAccessRuleNavigationService = new PlayerAccessRuleNavigationService(this.server,
                sessionContext.Constants.UserAccessAreas.QuickSeatPlayersFilter);
            this.messenger = messenger;
        }

        #endregion Constructors

        #region Factory Methods

        private ServerFormatProvider ServerFormatProvider => sessionContext.ServerFormatProvider;

        /// <summary>
        /// Called once per list or wizard factory, so those two never share a games services
        /// factory.
        /// </summary>
        private QuickSeatGamesServicesFactory CreateQuickSeatGamesServicesFactory()
            => new QuickSeatGamesServicesFactory(server);

        #endregion Factory Methods
        
        #region UiType Factories methods

        /// <summary>
        /// Keys are the given UI types. A duplicate in the list makes ToDictionary throw
        /// ArgumentException, and an unsupported type throws from the switch below.
        /// </summary>
        public IReadOnlyDictionary<QuickSeatUiType, QuickSeatUiTypeViewFactory> CreateQuickSeatUiTypeViewFactories(
            IReadOnlyList<QuickSeatUiType> quickSeatUiTypes)
            => quickSeatUiTypes.ToDictionary(quickSeatUiType => quickSeatUiType,
                quickSeatUiType => CreateQuickSeatUiTypeViewFactory(quickSeatUiType, messenger));

        /// <summary>
        /// The messenger parameter shadows the field; the only caller passes the field, so all
        /// factories share one messenger.
        /// </summary>
        private QuickSeatUiTypeViewFactory CreateQuickSeatUiTypeViewFactory(QuickSeatUiType quickSeatUiType, IMessenger messenger)
        {
            switch (quickSeatUiType)
            {
                case QuickSeatUiType.SeatingWizard:
                    return new QuickSeatWizardBlockUiTypeViewFactory(CreateQuickSeatGamesServicesFactory(),
                        playerAccessRuleNavigationService, ServerFormatProvider, messenger);
                case QuickSeatUiType.GamesList:
                    return new QuickSeatListUiTypeViewFactory(CreateQuickSeatGamesServicesFactory(),
                        playerAccessRuleNavigationService, ServerFormatProvider, messenger);
                case QuickSeatUiType.DirectLink:
                    return new DirectLinkQuickSeatUiTypeViewFactory(new InternalLinkViewModelFactory(server, messenger), playerAccessRuleNavigationService, messenger);
                default:
                    throw new ArgumentOutOfRangeException(nameof(quickSeatUiType));
            }
        }

        #endregion UiType Factories methods
    }
}
