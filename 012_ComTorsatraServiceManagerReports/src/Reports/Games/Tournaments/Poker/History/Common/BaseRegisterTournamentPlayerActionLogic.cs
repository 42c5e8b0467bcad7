/*
 * Drives the register-player dialog for one tournament; subclasses supply the registration-info
 * call, the registration call and the candidate search service. Call fills the bean with feature
 * flags, formatting, wallet and type data, opens the form and then loads registration info from
 * the server. That info sets the allowed buy-in types and amounts and caches the comp-points data.
 * Each candidate selection checks that cached data again. The form triggers Save through the
 * bean's Save delegate; OnRegisterPlayer then reports the result and explains ban or kick errors.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Features = Com.Torsatra.ServiceManager.Reports.Registrators.FeatureKeys;
using ReportsProperties = Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    abstract class BaseRegisterTournamentPlayerActionLogic
    {
        /// <summary>
        /// Parameter names read from a BLLogicError by both the ban and the kick messages.
        /// </summary>
        private const string INITIATOR_LOGIN = "initiatorLogin";
        private const string ADMIN_MESSAGE = "adminMessage";

        private readonly RegisterTournamentPlayerBean bean;
        private readonly IServer server;
        private readonly BLBaseGUID tourneyType;
        private readonly BLBaseGUID walletId;
        /// <summary>
        /// Set only in SelectionChanged; it keeps the last non-null candidate's player.
        /// </summary>
        private BLUser player;
        private ICollection<BLPokerTournamentCompPointsBuyIn> compPointsBuyIns;
        private ICollection<string> compPointsFaces;

        private FeatureManager featureManager;
        private AllDictionaries allDictionaries;
        private SessionDataCache sessionDataCache;
        /// <summary>
        /// Taken from the cache in the constructor, since both the bean setup below and Save need
        /// the constants, while the other singletons are fetched in Call.
        /// </summary>
        private readonly BLSessionData sessionData;
        private FindCandidatePresenter findCandidatePresenter;

        protected BaseRegisterTournamentPlayerActionLogic(BLBaseGUID tourneyType, BLBaseGUID walletId, IServer server)
        {
            this.tourneyType = tourneyType;
            this.server = server;
            this.walletId = walletId;
            sessionData = SessionDataCache.Instance[server];

            // Binding Save here lets the form start registration through the bean.
            bean = new RegisterTournamentPlayerBean
            {
                TournamentRegistrationTypes = sessionData.Constants.TournamentRegistrationTypes,
                Save = Save
            };
        }

        protected abstract MethodCallInfo GetPokerTournamentRegistrationInfo();

        protected abstract Task<AsyncCallEventArgs> RegisterTournamentPlayer(BLBaseGUID selectedRegistrationType, BLBaseGUID playerId, decimal? startingStack);

        protected abstract FindCandidateService FindCandidateService();

        /// <summary>
        /// Must run once per dialog. It opens the form and subscribes to selection changes before
        /// Load starts, so the server result arrives at a form that is already shown.
        /// </summary>
        public void Call()
        {
            featureManager = FeatureManager.Instance;
            sessionDataCache = SessionDataCache.Instance;
            allDictionaries = AllDictionaries.Instance;

            bean.TournamentMoneyFeatureEnabled = featureManager.HasFeature(new Feature(Features.TOURNAMENT_MONEY), server);
            bean.ComppointsFeatureEnabled = featureManager.HasFeature(new Feature(Features.COMP_POINTS), server);
            bean.TicketsFeatureEnabled = featureManager.HasFeature(new Feature(Features.TICKETS), server);

            bean.FormatProvider = sessionDataCache.GetServerFormatProvider(server);

            BLWalletType walletType = sessionData.GetWalletType(walletId);
            // The bean takes only the wallet attribute of this wallet's type.
            bean.TournamentMoneyType = walletType.WalletAttribute;

            // The indexer throws KeyNotFoundException if tourneyType is not in this dictionary.
            IDictionary<BLBaseGUID, string> tourneyTypes = allDictionaries.GetDictionary("DYID_TOURNEY_TYPE", server);
            bean.TournamentType = tourneyTypes[tourneyType];

            RegisterTournamentPlayerForm controller = new RegisterTournamentPlayerForm(bean) { Text = ReportsProperties.Resources.REGISTER_PLAYER };
            findCandidatePresenter = new FindCandidatePresenter(controller.FindCandidateView, FindCandidateService());
            findCandidatePresenter.SelectionChanged += SelectionChanged;
            controller.Show();
            Load();
        }

        private void Load()
        {
            MethodCallInfo callInfo = GetPokerTournamentRegistrationInfo();
            callInfo.OnComplete = OnTournamentRegistrationInfoCompleted;
            // bean.OnLoad is passed to MethodsSerialCall together with the registration-info call.
            new MethodsSerialCall(server, bean.OnLoad, callInfo).Call();
        }

        /// <summary>
        /// On a failed load the bean keeps its values, and both comp-points collections stay null,
        /// so SelectionChanged never allows comp points. First() throws if a loaded result carries
        /// no objects.
        /// </summary>
        private void OnTournamentRegistrationInfoCompleted(AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                BLPokerTournamentRegistrationInfo registrationInfo = eventArgs.Objects.Cast<BLPokerTournamentRegistrationInfo>().First();
                bean.TournamentName = registrationInfo.TournamentCaption;
                bean.AllowCash = registrationInfo.CanUseBalanceRegistration;
                bean.AllowTournamentMoney = registrationInfo.CanUseTournamentMoneyRegistration;
                bean.AllowTournamentTicket = registrationInfo.CanUseTournamentTicketRegistration;
                bean.BuyInCash = registrationInfo.BalanceBuyIn;
                bean.BuyInTournamentMoney = registrationInfo.TournamentMoneyBuyIn;
                bean.StartingStack = registrationInfo.StartingStack;
                compPointsBuyIns = registrationInfo.CompPointsBuyIns;
                compPointsFaces = registrationInfo.FacesWhichCanUseCompPointsRegistration;
            }
        }

        private void SelectionChanged()
        {
            BLPokerTournamentRegistrationCandidate candidate = findCandidatePresenter.Selected;
            if (candidate != null)
            {
                player = candidate.Player;
                BLPlayerLevelName candidateLevel = candidate.PlayerLevel;
                // A buy-in matches only on an equal face and an equal player-level GUID. Example:
                // a candidate with face X and level L1 against buy-ins (X, L2) and (X, L1) gets
                // the second one. No level means no match.
                BLPokerTournamentCompPointsBuyIn compPointsBuyIn = compPointsBuyIns?.FirstOrDefault(buyIn => buyIn.Face == candidate.Face && candidateLevel != null && buyIn.PlayerLevelName.Guid.Equals(candidateLevel.Guid));
                bool isPlayerHasLevel = candidateLevel != null && compPointsBuyIn != null;
                bool isPlayerFaceCanPlay = candidate.Face != null && compPointsFaces != null && compPointsFaces.Contains(candidate.Face);
                // Comp points need both a matching buy-in and a face listed as allowed for
                // comp-points registration.
                bean.AllowCompPoints = isPlayerHasLevel && isPlayerFaceCanPlay;

                // The price is updated only when comp points are allowed. Otherwise
                // BuyInComppoints keeps whatever value it had before.
                if (bean.AllowCompPoints && compPointsBuyIn != null)
                {
                    bean.BuyInComppoints = compPointsBuyIn.CompPointsBuyIn;
                }
            }

            // Called even for a null candidate, so the form can react to a cleared selection.
            bean.OnPlayerSelected(candidate);
        }

        private void Save()
        {
            var registrationTypes = sessionData.Constants.TournamentRegistrationTypes;
            // A freeroll ignores the form's choice and takes the first allowed type in the order
            // Balance, TournamentMoney, CompPoints, Ticket. It throws when none is allowed. Other
            // tournaments send the type the form selected.
            if (bean.IsFreerollTournament)
            {
                if (bean.AllowCash)
                    bean.SelecetedRegistrationType = registrationTypes.Balance;
                else if (bean.AllowTournamentMoney)
                    bean.SelecetedRegistrationType = registrationTypes.TournamentMoney;
                else if (bean.AllowCompPoints)
                    bean.SelecetedRegistrationType = registrationTypes.CompPoints;
                else if (bean.AllowTournamentTicket)
                    bean.SelecetedRegistrationType = registrationTypes.Ticket;
                else
                    throw new TorsatraException("One or more buy-in type must be available in tournament");
            }

            // Needs a candidate to have been selected, because player is read directly.
            RegisterTournamentPlayer(bean.SelecetedRegistrationType, player.Guid, bean.StartingStack)
                .HandledContinueWith(OnRegisterPlayer);
        }

        private void OnRegisterPlayer(AsyncCallEventArgs obj)
        {
            // The save result reaches the bean before any error message is shown.
            bean?.OnSave(obj.IsLoaded);

            if (obj.LogicErrors.Any())
            {
                string msg = string.Empty;
                List<BLLogicError> errors = obj.LogicErrors.ToList();

                // SingleOrDefault throws if the same code appears more than once.
                BLLogicError bannedError = errors.SingleOrDefault(error => error.Code == "PLAYER_BANNED_IN_TOURNAMENT");
                BLLogicError kickedError = errors.SingleOrDefault(error => error.Code == "PLAYER_KICKED_FROM_TOURNAMENT");

                // A ban takes precedence over a kick. Any other logic error leaves msg empty, so
                // nothing is shown here.
                if (bannedError != null)
                {
                    msg = GetBannedErrorMessage(bannedError);
                }
                else if (kickedError != null)
                {
                    msg = GetKickedErrorMessage(kickedError);
                }

                if (!string.IsNullOrEmpty(msg))
                {
                    MessageHelper.ShowErrorMessage(msg);
                }
            }
        }

        private string GetKickedErrorMessage(BLLogicError kickedError)
        {
            string initiatorLogin = kickedError.GetParameter<string>(INITIATOR_LOGIN);
            string adminMessage = kickedError.GetParameter<string>(ADMIN_MESSAGE);

            // Example: kicked by admin1 with message "rejoin later" gives "Player was kicked out
            // of <type> by admin1", a line break, then "Message for player:rejoin later".
            string kickedMessage = $"Player was kicked out of {bean.TournamentType} by {initiatorLogin}" + "\n";

            if (!string.IsNullOrEmpty(adminMessage))
            {
                kickedMessage += "Message for player:" + adminMessage;
            }

            return kickedMessage;
        }

        private string GetBannedErrorMessage(BLLogicError bannedError)
        {
            // The "date" parameter is shown as the ban time, and "expirationDate" is the moment
            // the ban ends.
            var expirationDate = bannedError.GetParameter<System.DateTime>("date");
            var adminExpirationDate = bannedError.GetParameter<System.DateTime>("expirationDate");
            string initiatorLogin = bannedError.GetParameter<string>(INITIATOR_LOGIN);
            string adminMessage = bannedError.GetParameter<string>(ADMIN_MESSAGE);

            string offset = TimeZoneManager.Instance.OffsetString;
            var expirationDateLocal = TimeZoneManager.Instance.GetLocal(expirationDate);

            // The minutes are measured from the ban time, not from now. Example: banned 10:00
            // local, ending 10:45 local, gives 45. TotalMinutes is a double, so 44.5 would print
            // as a fraction.
            var minutesUntilUnban = TimeZoneManager.Instance.GetLocal(adminExpirationDate) - expirationDateLocal;

            string bannedMessage = $"Player was banned at {expirationDateLocal:HH:mm} {offset}" +
                                   $" ({minutesUntilUnban.TotalMinutes} min left) by {initiatorLogin}\n";

            if (!string.IsNullOrEmpty(adminMessage))
            {
                bannedMessage += "Message for player:" + adminMessage;
            }

            return bannedMessage;
        }
    }
}
