/*
 * Drives a dialog that creates or edits a rummy table group. A constructor wraps the group in an
 * editable BLNewRummyTableGroup and builds a bean whose Save and WalletChanged delegates point
 * back at this instance. Call fills the bean from the group and from cached session data, then
 * shows the form. WalletChanged refreshes the currency and game lists for the selected wallet.
 * Save copies the bean back into the group, verifies it, sends it to the server asynchronously and
 * reports the outcome through bean.OnSave.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Common;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups
{
    internal class RummyTableGroupActionLogic
    {
        private readonly BLNewRummyTableGroup tableGroup;
        private readonly IServer server;
        private readonly RummyTableGroupBean bean;
        private readonly BLSessionData sessionData;
        private readonly RummyGamesService rummyGamesService;

        /// <summary>
        /// Starts from a new group built from the server and marks the operation as Create.
        /// </summary>
        public RummyTableGroupActionLogic(IServer server) : this(new BLNewRummyTableGroup(server), server, OperationType.Create) { }

        /// <summary>
        /// Wraps an existing group for editing under the given operation type.
        /// </summary>
        public RummyTableGroupActionLogic(BLRummyTableGroup tableGroup, IServer server, OperationType operationType) : this(new BLNewRummyTableGroup(tableGroup), server, operationType) { }

        private RummyTableGroupActionLogic(BLNewRummyTableGroup tableGroup, IServer server, OperationType operationType)
        {
            this.server = server;
            // Session data comes from a cache keyed by server, so every instance for the same
            // server reads the same wallets, languages and options.
            sessionData = SessionDataCache.Instance[server];
            rummyGamesService = new RummyGamesService(server);
            this.tableGroup = tableGroup;
            // Binding Save and WalletChanged here lets the form trigger saving and list refreshes
            // through the bean alone.
            bean = new RummyTableGroupBean
            {
                OperationType = operationType,
                Save = Save,
                WalletChanged = WalletChanged
            };
        }

        public void Call()
        {
            // The wallet list is narrowed in three steps: all game wallets, then those the rummy
            // service returns games for, then those wallets fetched again as a dictionary.
            var wallets = sessionData.GetWalletTypes(WalletAttributes.Games);
            var availableWallets = rummyGamesService.GetGamesWallets(wallets.Keys.ToList());
            wallets = sessionData.GetWalletTypes(availableWallets);

            // A new group (null GameName) preselects the default wallet. Otherwise the wallet
            // owning the group's game is preselected, and the result is null when that game is not
            // in the dictionary.
            var currentGamesGuid = tableGroup.GameName == null ? sessionData.DefaultWalletType.Guid 
                                                               : rummyGamesService.GetGamesDictionary(availableWallets).ValueOrDefault(tableGroup.GameName)?.Wallet;
            bean.WalletTypeItems = ComboHelper.CreateComboDictionaryItems(wallets, currentGamesGuid);
            bean.TimeBankAutoincrement = (int) tableGroup.AdditionalTimeBank;
            bean.TimeBank = (int) tableGroup.InitialTimeBank;
            bean.ActionTimeout = (int) tableGroup.ActionTimeout;
            bean.Seats = tableGroup.Seats;
            bean.Names = tableGroup.Names;
            bean.Active = tableGroup.Active;
            bean.Password = tableGroup.Password;
            bean.CurrencyMask = LocalValidityMasks.Currency;
            bean.PasswordMask = LocalValidityMasks.Password;
            bean.Limit = tableGroup.Limit;

            // The range ends are nullable. An unset end leaves the fresh bean's decimal at 0, and
            // Save writes that 0 back as a value.
            if (tableGroup.MinMaxBuyIn.From.HasValue)
            {
                bean.MinBuyIn = tableGroup.MinMaxBuyIn.From.Value;
            }
            if (tableGroup.MinMaxBuyIn.To.HasValue)
            {
                bean.MaxBuyIn = tableGroup.MinMaxBuyIn.To.Value;
            }
            // The StakeFee range stores the stake in From and the fee in To.
            if (tableGroup.StakeFee.From.HasValue)
            {
                bean.Stake = tableGroup.StakeFee.From.Value;
            }
            if (tableGroup.StakeFee.To.HasValue)
            {
                bean.Fee = tableGroup.StakeFee.To.Value;
            }

            bean.Languages = sessionData.Languages;
            bean.DefaultLanguageCode = sessionData.Options.DefaultLanguageCode;
            // The title is a fixed resource for Create; any other operation shows the label
            // followed by the group's name.
            var form = new RummyTableGroupForm(bean)
            {
                Text = (bean.OperationType == OperationType.Create) ? Resources.NEW_RUMMY_TABLE_GROUP
                                                                    : string.Format("{0} {1}", Resources.RUMMY_TABLE_GROUP, tableGroup.Name),
            };
            form.Show();
        }

        /// <summary>
        /// Reads the selected wallet key, then sets the currency code and rebuilds the game list
        /// for that wallet. When editing, the group's current game is preselected.
        /// </summary>
        private void WalletChanged()
        {
            var walletGuid = ComboHelper.GetComboDictionaryItemKey(bean.WalletTypeItems);
            bean.CurrencyCode = sessionData.GetWalletCurrencyCode(walletGuid);
            var availableGames = sessionData.GamesConfig.GetRummyGamesDictionary(walletGuid);
            bean.GameItems = tableGroup.GameName == null ? ComboHelper.CreateComboDictionaryItems(availableGames) 
                                                        : ComboHelper.CreateComboDictionaryItems(availableGames, tableGroup.GameName);
        }

        /// <summary>
        /// Copies every bean value back into the group, taking GameName from the key of the
        /// selected game item.
        /// </summary>
        private void Save()
        {
            tableGroup.AdditionalTimeBank = bean.TimeBankAutoincrement;
            tableGroup.InitialTimeBank = bean.TimeBank;
            tableGroup.ActionTimeout = bean.ActionTimeout;
            tableGroup.Seats = bean.Seats;
            tableGroup.Names = bean.Names;
            tableGroup.GameName = ComboHelper.GetComboDictionaryItemKey(bean.GameItems);
            tableGroup.Active = bean.Active;
            tableGroup.MinMaxBuyIn.From = bean.MinBuyIn;
            tableGroup.MinMaxBuyIn.To = bean.MaxBuyIn;
            tableGroup.StakeFee.From = bean.Stake;
            tableGroup.StakeFee.To = bean.Fee;
            tableGroup.Password = bean.Password;
            tableGroup.Limit = bean.Limit;
            // If verification returns messages, they are shown as one error, OnSave gets false,
            // and no server call is made.
            var messages = tableGroup.Verify();
            if (!CollectionUtils.IsEmpty(messages))
            {
                MessageHelper.ShowErrorMessage(BLHelper.GetStringFromList(messages));
                if (bean.OnSave != null)
                {
                    bean.OnSave(false);
                }
                return;
            }
            // The group is sent as the only argument, and the reply is expected as a
            // BLRummyTableGroup.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_RUMMY_TABLE_GROUP, server,
                new object[] { tableGroup }, typeof(BLRummyTableGroup),
                OnSaveCallFinished);
        }

        /// <summary>
        /// Passes the call's IsLoaded flag to OnSave as the success result.
        /// </summary>
        private void OnSaveCallFinished(object sender, AsyncCallEventArgs eventArgs)
        {
            if (bean.OnSave != null)
            {
                bean.OnSave(eventArgs.IsLoaded);
            }
        }
    }
}
