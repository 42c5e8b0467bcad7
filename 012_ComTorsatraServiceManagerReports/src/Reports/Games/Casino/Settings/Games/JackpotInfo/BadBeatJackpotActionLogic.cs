/*
 * Runs a form for creating, editing or viewing a bad beat jackpot on one server. Each static entry
 * point builds a new instance, and Call fills a shared bean. It loads the minimum combination
 * configs, the game types, the wallets and the save callback, then shows the form. It then loads
 * settings: fresh ones for create, the fetched jackpot for edit and view. It calls bean.OnLoad
 * last. When bean.Save is invoked, Save sends a create or set request, and SaveCompleted reports
 * the outcome through bean.OnSave and the JackpotSaved event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.WalletComparer;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    internal class BadBeatJackpotActionLogic
    {
        #region fields

        private readonly IServer server;

        private readonly BLSessionData sessionData;
        private readonly BadBeatJackpotBean bean;

        /// <summary>
        /// Raised after each save response with the success flag and the saved jackpot, which is
        /// null when the save did not succeed.
        /// </summary>
        public event Action<bool, BLJackpotInfo> JackpotSaved;

        #endregion

        #region constructor

        /// <summary>
        /// Private, so instances come only from the static entry points, and each opening of the
        /// form gets its own bean.
        /// </summary>
        private BadBeatJackpotActionLogic(IServer server)
        {
            this.server = server;
            sessionData = SessionDataCache.Instance[server];

            bean = new BadBeatJackpotBean();
        }

        #endregion

        #region private methods

        /// <summary>
        /// The method is async void, so callers get control back at the first await and cannot
        /// observe when loading finishes. If the min combination request fails, the error is
        /// processed and no form is shown.
        /// </summary>
        private async void Call(OperationType operationType, BLBaseGUID jackpotInfoId, BLBaseGUID gameType, BLBaseGUID walletId)
        {
            bean.OperationType = operationType;
            // Assigned before the form is built so the form's bean already carries the save
            // callback.
            bean.Save = Save;

            try
            {
                var arg = await GetBadBeatMinCombinationsConfig();
                // ToDictionary throws on a repeated GameType, which lands in the catch below and
                // also stops the form from opening.
                bean.MinCombinations = arg.Objects.Cast<BLBadBeatMinCombinationConfig>().ToDictionary(config => config.GameType);
            }
            catch (Exception e)
            {
                e.ProcessError();
                return;
            }

            bean.GameTypes = sessionData.GamesConfig.BbjGameTypes;

            bean.WebDocPageUrl = new WebDocPageUrl((server).Url);

            BadBeatJackpotForm form = new BadBeatJackpotForm(bean);
            switch (bean.OperationType)
            {
                case OperationType.Create:
                    {
                        form.Show();
                        Init(new BLAllBadBeatJackpotSettings(server));
                        // Only the second CreateJackpot overload passes a game type. It presets
                        // the game type and wallet and locks the game type. Wallet ordering was
                        // already computed in Init from the fresh settings' WalletId, before this
                        // wallet is assigned.
                        if (!(gameType is null))
                        {
                            bean.BadBeatJackpotSettings.GameType = gameType;
                            bean.JackpotSettings.WalletId = walletId;
                        }

                        bean.GameTypeIsReadOnly = !(gameType is null);
                        // OnLoad is invoked only after Init has filled settings and wallets, so
                        // its handler sees loaded data.
                        bean.OnLoad();
                    }
                    break;

                case OperationType.Edit:
                    {
                        form.Show();
                        try
                        {
                            var repository = new JackpotRepository(server);
                            var editArgs = await repository.GetJackpot(jackpotInfoId);
                            // Only the first returned object is used.
                            var jackpotInfo = editArgs.Objects.Cast<BLJackpotInfo>().FirstOrDefault();

                            Init(new BLAllBadBeatJackpotSettings(jackpotInfo));

                            bean.OnLoad();
                        }
                        catch (Exception e)
                        {
                            // The form is already shown, so on failure it stays open but OnLoad is
                            // not called.
                            e.ProcessError();
                        }
                    }
                    break;

                case OperationType.View:
                    {
                        form.Show();
                        try
                        {
                            var repository = new JackpotRepository(server);
                            var viewArgs = await repository.GetJackpot(jackpotInfoId);
                            var jackpotInfo = viewArgs.Objects.Cast<BLJackpotInfo>().FirstOrDefault();

                            Init(new BLAllBadBeatJackpotSettings(jackpotInfo));

                            bean.OnLoad();
                        }
                        catch (Exception e)
                        {
                            e.ProcessError();
                        }
                    }

                    break;
                default:
                    // Any other operation type throws after the configs have already been loaded.
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// The settings must be stored before SortWallets runs, because IsDefaultValue reads payout
        /// percents from bean.JackpotSettings. Every General wallet is mapped to its currency code,
        /// ordered relative to the settings' wallet, then grouped by category.
        /// </summary>
        private void Init(BLAllBadBeatJackpotSettings allBadBeatJackpotSettings)
        {
            bean.JackpotSettings = allBadBeatJackpotSettings;
            var walletWithCurrencyCode = sessionData.GetWalletTypes(WalletAttributes.General).Keys
                .ToDictionary(walletId => walletId, walletId => sessionData.GetWalletCurrencyCode(walletId));

            bean.Wallets = SortWallets(walletWithCurrencyCode, allBadBeatJackpotSettings.WalletId);
            bean.GroupedWallets = GetGroupedWalletNames(bean.Wallets);
        }

        private IReadOnlyDictionary<string, IReadOnlyDictionary<BLBaseGUID, string>> GetGroupedWalletNames(IReadOnlyDictionary<BLBaseGUID, string> wallets)
        {
            IReadOnlyDictionary<string, IReadOnlyList<BLWalletType>> groupedWallets = new WalletSelectorService(server)
                .GetCategories(wallets.Keys.ToList());

            // Builds category name to wallet id to currency code. Each wallet the service returns
            // must be a key of wallets, or the indexer throws.
            return groupedWallets.ToDictionary(pair => pair.Key, pair => (IReadOnlyDictionary<BLBaseGUID, string>)pair.Value.ToDictionary(walletType => walletType.Guid, walletType => wallets[walletType.Guid]));
        }

        private Task<AsyncCallEventArgs> GetBadBeatMinCombinationsConfig()
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_BAD_BEAT_MIN_COMBINATION_CONFIGS, server, typeof(BLBadBeatMinCombinationConfig));
        }

        /// <summary>
        /// Create sends the settings transport directly. Edit wraps it in BLSetJackpotArgs with an
        /// empty string. View throws, so saving is possible only for create and edit.
        /// </summary>
        private void Save()
        {
            MethodId methodId;
            object jackpotInfo;

            switch (bean.OperationType)
            {
                case OperationType.Create:
                {
                    methodId = MethodIdCM.CREATE_BAD_BEAT_JACKPOT;
                    jackpotInfo = bean.JackpotSettings.CreateTransport();
                }
                break;
                case OperationType.Edit:
                {
                    methodId = MethodIdCM.SET_JACKPOT;
                    jackpotInfo = new BLSetJackpotArgs(bean.JackpotSettings.CreateTransport(), string.Empty).CreateTransport();
                }
                break;
                default:
                    throw new NotSupportedException();
            }

            // The response is handled later in SaveCompleted.
            SimplifiedServiceCall.AsyncCall(methodId, server, new[] { jackpotInfo }, typeof(BLJackpotInfo), SaveCompleted);
        }

        private void SaveCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            var saved = eventArgs.IsLoaded;
            // The form is notified before any JackpotSaved subscriber.
            bean.OnSave?.Invoke(eventArgs.IsLoaded);

            BLJackpotInfo jackpotInfo = null;
            if (saved)
            {
                jackpotInfo = eventArgs.ChangedObjects.Cast<BLJackpotInfo>().FirstOrDefault();
            }

            if (JackpotSaved != null)
            {
                // Dispatcher.Invoke runs the subscribers synchronously on the UI thread. When
                // Dispatcher is null, they are not called.
                Application.Current.Dispatcher?.Invoke(JackpotSaved, saved, jackpotInfo);
            }
        }

        #endregion

        #region internal methods

        internal static void CreateJackpot(IServer server)
        {
            var bizLogic = new BadBeatJackpotActionLogic(server);
            bizLogic.Call(OperationType.Create, null, null, null);
        }

        /// <summary>
        /// The action is subscribed before Call, so it receives the result of the first save.
        /// </summary>
        internal static void CreateJackpot(Action<bool, BLJackpotInfo> action, BLBaseGUID gameTypeId, BLBaseGUID walletId, IServer server)
        {
            var bizLogic = new BadBeatJackpotActionLogic(server);
            bizLogic.JackpotSaved += action;
            bizLogic.Call(OperationType.Create, null, gameTypeId, walletId);
        }

        /// <summary>
        /// The action is optional. Without it, only the form learns the save result.
        /// </summary>
        internal static void EditJackpot(BLBaseGUID jackpotInfoId, IServer server, Action<bool, BLJackpotInfo> action = null)
        {
            var bizLogic = new BadBeatJackpotActionLogic(server);
            if (action != null)
            {
                bizLogic.JackpotSaved += action;
            }

            bizLogic.Call(OperationType.Edit, jackpotInfoId, null, null);
        }

        /// <summary>
        /// No subscriber is attached, and Save throws for View, so this path only displays the
        /// jackpot.
        /// </summary>
        internal static void ViewJackpot(BLBaseGUID jackpotInfoId, IServer server)
        {
            var bizLogic = new BadBeatJackpotActionLogic(server);
            bizLogic.Call(OperationType.View, jackpotInfoId, null, null);
        }

        /// <summary>
        /// WalletComparer is built around the selected wallet id. Each wallet is wrapped with its
        /// id, its currency code and whether its payouts are default. IsDefaultValue is therefore
        /// looked up for every wallet id in the list.
        /// </summary>
        private IReadOnlyDictionary<BLBaseGUID, string> SortWallets(IDictionary<BLBaseGUID, string> wallets, BLBaseGUID walletId)
        {
            IComparer<WalletParameters> comparer = new WalletComparer(walletId);
            return wallets.OrderBy(wallet => new WalletParameters(wallet.Key, wallet.Value, bean.IsDefaultValue(wallet.Key)), comparer)
                .ToDictionary(id => id.Key, value => value.Value);
        }

        #endregion
    }
}
