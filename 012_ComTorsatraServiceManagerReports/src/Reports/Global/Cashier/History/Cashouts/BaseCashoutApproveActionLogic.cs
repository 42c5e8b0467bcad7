/*
 * Drives the cashout approval form for one user. It builds a CashoutBean, loads wallets, payment
 * means, exchange rates and balance, converts amounts into the selected wallet's currency, and
 * sends the chosen means to a save operation. The constructors fix the operation type: compulsory
 * cashout, cashout or payment. Call then starts loading and shows the form. Subclasses supply the
 * server calls through LoadMeans and the virtual hooks. The protected completion methods take the
 * results, fill the bean and fire its callbacks. The bean is the state shared with the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    internal abstract class BaseCashoutApproveActionLogic
    {
        /// <summary>
        /// Holds the user details, the loaded data, the delegates set below and the On* callbacks
        /// that this logic fires.
        /// </summary>
        protected readonly CashoutBean bean;
        protected readonly BLBaseGUID userId;
        protected readonly IServer server;
        /// <summary>
        /// Current wallet. It starts as the amount's wallet, is replaced by the preferred wallet
        /// when user wallets load, and follows the user's choice in WalletChanged. Payment mean
        /// amounts are re-tagged to it.
        /// </summary>
        protected BLBaseGUID walletId;

        /// <summary>
        /// Maps each currency to its rate and is read by ConvertCurrencyAmount; it is built only
        /// when the means response carries rates.
        /// </summary>
        private IDictionary<CurrencyCode, BLCurrencyExchangeRate> exchangesDictionary;
        /// <summary>
        /// Per-wallet withdrawal totals from the means response; UpdateTotalWithdrawals sums them
        /// into one currency.
        /// </summary>
        private List<Money> totalWithdrawals;
        private readonly BLSessionData sessionData;
        private readonly BLConstants constants;

        /// <summary>
        /// Compulsory cashout: no amount is known yet, so it starts from Money.ZERO, and the wallet
        /// comes from the user's wallets later.
        /// </summary>
        protected BaseCashoutApproveActionLogic(
            BLBaseGUID userType,
            BLBaseGUID userId,
            string login,
            string fullName,
            BLBaseGUID status,
            IServer server,
            IReadOnlyList<PlayerAttribute> playerAttributes
        ) : this(
            userType,
            userId,
            login,
            fullName,
            status,
            Money.ZERO,
            null,
            server,
            CashoutBean.CashoutOperationType.CompulsoryCashout,
            playerAttributes
        )
        {
        }

        /// <summary>
        /// Ordinary cashout of a given amount with a comment; user type, id, login, names and
        /// status are taken from the BLUser.
        /// </summary>
        protected BaseCashoutApproveActionLogic(
            [NotNull] BLUser user,
            Money amount,
            string comment,
            IServer server,
            IReadOnlyList<PlayerAttribute> playerAttributes
        ) : this(
            user.UserType,
            user.Guid,
            user.Name,
            user.FullName,
            user.Status,
            amount,
            comment,
            server,
            CashoutBean.CashoutOperationType.Cashout,
            playerAttributes
        )
        {
        }

        /// <summary>
        /// Payment of a fixed amount; no comment is passed.
        /// </summary>
        protected BaseCashoutApproveActionLogic(
            BLBaseGUID userType,
            BLBaseGUID userId,
            string login,
            string fullName,
            BLBaseGUID status,
            Money payment,
            IServer server,
            IReadOnlyList<PlayerAttribute> playerAttributes
        ) : this(
            userType,
            userId,
            login,
            fullName,
            status,
            payment,
            null,
            server,
            CashoutBean.CashoutOperationType.Payment,
            playerAttributes
        )
        {
        }

        private BaseCashoutApproveActionLogic(
            BLBaseGUID userType,
            BLBaseGUID userId,
            string login,
            string fullName,
            BLBaseGUID status,
            Money amount,
            string comment,
            IServer server,
            CashoutBean.CashoutOperationType operationType,
            IReadOnlyList<PlayerAttribute> playerAttributes
        )
        {
            sessionData = SessionDataCache.Instance[server];
            constants = sessionData.Constants;

            this.userId = userId;
            this.server = server;
            // For a compulsory cashout this is Money.ZERO's wallet until
            // UserWalletsLoadingCompleted replaces it.
            walletId = amount.Wallet;

            var userTypes = AllDictionaries.Instance.GetDictionary("DYID_USER_TYPE", server);
            var constantUserTypes = constants.UserTypes;
            // The bean carries WalletChanged, Save and WithdrawalAmountChanged as delegates, so
            // code holding the bean can call back into this logic. ShowComment is true only for
            // player and agent user types, and RolledBack starts at the requested amount's value.
            bean = new CashoutBean
            {
                UserType = userType,
                UserTypeString = userTypes[userType],
                UserLogin = login,
                FullName = fullName,
                UserStatus = status,
                PlayerStatuses = constants.PlayerStatus,
                PlayerStatusNames = AllDictionaries.Instance.GetDictionary("DYID_PLAYER_STATUS", server),
                CashoutAmount = amount,
                RolledBack = amount.Value,
                UserComment = StringUtils.ReplaceEndsOfLines(comment),
                OperationType = operationType,
                WalletChanged = WalletChanged,
                Save = Save,
                WithdrawalAmountChanged = WithdrawalAmountChanged,
                ShowComment = userType.Equals(constantUserTypes.Player) || userType.Equals(constantUserTypes.Agent),
                TaxEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.CASHOUT_TAX), server),
                PlayerAttributes = playerAttributes
            };
        }

        public void Call()
        {
            // Set before the form is built, because UserWalletsLoadingCompleted reads the
            // auto-conversion flag to decide which wallets to offer.
            bean.CashAutoConversionFeatureEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.CASH_AUTOCONVERSION), server);
            bean.UserTypes = constants.UserTypes;
            bean.FormatProvider = sessionData.ServerFormatProvider;

            var form = new CashoutApproveForm(bean);
            // The load tasks are not awaited, so form.Show runs without waiting for them. A
            // compulsory cashout must first find the user's wallets; the other types already know
            // their wallet and go straight to the payment means.
            if (bean.OperationType.Equals(CashoutBean.CashoutOperationType.CompulsoryCashout))
            {
                LoadUserWallets();
            }
            else
            {
                bean.SelectedWalletType = walletId;
                bean.CurrencyCode = sessionData.GetWalletCurrencyCode(walletId);

                LoadMeans();
            }

            form.Show();
        }

        private void UserWalletsSet()
        {
            // Means load only when at least one wallet is available; OnWalletsLoaded is told the
            // outcome either way.
            var loaded = bean.WalletTypes != null && bean.WalletTypes.Any();
            if (loaded)
            {
                LoadMeans();
            }

            bean.OnWalletsLoaded?.Invoke(loaded);
        }

        protected void UserWalletsLoadingCompleted(AsyncCallEventArgs eventArgs)
        {
            // A failed or empty response skips straight to UserWalletsSet, which reports false
            // unless WalletTypes was already set.
            if (eventArgs.IsLoaded && eventArgs.Objects.Any())
            {
                var userWallets = eventArgs.Objects.Cast<BLUserWallets>().First();
                walletId = userWallets.PreferredWallet;
                // With auto-conversion, only the preferred wallet is offered.
                if (bean.CashAutoConversionFeatureEnabled)
                {
                    var wallet = sessionData.GetWalletType(walletId);
                    bean.WalletTypes = new Dictionary<BLBaseGUID, BLWalletType>
                    {
                        [walletId] = wallet
                    };
                }
                else
                {
                    // Otherwise every user wallet carrying the External attribute flag is offered,
                    // keyed by its Guid; ToDictionary throws if two wallets share a Guid.
                    bean.WalletTypes = userWallets.Wallets
                        .Select(walletId => sessionData.GetWalletType(walletId))
                        .Where(wallet => ((WalletAttribute)wallet.WalletAttribute).HasFlag(WalletAttribute.External))
                        .ToDictionary(
                            wallet => wallet.Guid,
                            wallet => wallet
                        );

                    // The preferred wallet must pass the External filter, or loading stops with an
                    // exception.
                    if (!bean.WalletTypes.ContainsKey(walletId))
                    {
                        throw new TorsatraException($"user wallets don't contain preferred wallet: { walletId }");
                    }
                }

                bean.SelectedWalletType = walletId;
                // The amount restarts at zero in the chosen wallet.
                bean.CashoutAmount = new Money(decimal.Zero, walletId);
                bean.CurrencyCode = sessionData.GetWalletCurrencyCode(walletId);
            }

            UserWalletsSet();
        }

        private CurrencyCode SelectedWalletCurrency => sessionData.GetWalletType(bean.SelectedWalletType).CurrencyCode;

        protected async Task UserMeansLoadingCompleted(AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                var details = eventArgs.Objects.Cast<BLAvailableCashoutMeans>().First();
                // The default currency gets its own rate object, so conversions into or out of it
                // find a key. Add throws if the server list repeats a currency, including the
                // default one. With no rates the dictionary is left as it was, so only
                // same-currency conversions can succeed.
                if (details.CurrencyExchangeRates.Any())
                {
                    exchangesDictionary = new Dictionary<CurrencyCode, BLCurrencyExchangeRate>(details.CurrencyExchangeRates.Count);
                    var defaultCurrencyCode = sessionData.Options.DefaultCurrencyCode;
                    exchangesDictionary.Add(defaultCurrencyCode,
                        new BLCurrencyExchangeRate(defaultCurrencyCode, server));

                    foreach (var exchangeRate in details.CurrencyExchangeRates)
                    {
                        exchangesDictionary.Add(exchangeRate.CurrencyCode, exchangeRate);
                    }
                }

                bean.TrustedUser = details.TrustedUser;
                bean.TotalDeposits = details.TotalDeposits;
                bean.LastDeposit = details.LastDeposits;
                bean.LastWithdrawal = details.LastWithdrawals;
                totalWithdrawals = details.TotalWithdrawals;
                // Cashout means come first, then deposits usable for cashouts; both are then
                // handled through IPaymentMean.
                var means = details.CashoutMeans.Cast<IPaymentMean>().ToList();
                means.AddRange(details.DepositForCashouts);

                bean.PaymentMeans = means;

                foreach (var paymentMean in bean.PaymentMeans)
                {
                    // The value is kept but re-tagged to the current wallet. The minimum is 0.01
                    // in the mean's own currency, expressed in the selected wallet's currency.
                    paymentMean.WithdrawalAmount = new Money(paymentMean.WithdrawalAmount.Value, walletId);
                    paymentMean.MinWithdrawalAmount = ConvertCurrencyAmount(new decimal(0.01), paymentMean.WithdrawalCurrencyCode, SelectedWalletCurrency);
                }

                UpdateTotalWithdrawals();
            }

            // Fired on failure too, with false. The balance is requested only once means and rates
            // are in place.
            bean.OnPaymentMeansLoaded?.Invoke(eventArgs.IsLoaded);

            if (eventArgs.IsLoaded)
            {
                await LoadBalance();
            }
        }

        protected void OnBalanceLoadingCompleted(bool isLoaded)
        {
            bean.OnBalanceLoaded?.Invoke(isLoaded);
        }

        private void WalletChanged()
        {
            // Same re-tagging as after loading means, so amounts and minimums follow the newly
            // selected wallet; the balance reload is not awaited.
            walletId = bean.SelectedWalletType;
            bean.CurrencyCode = sessionData.GetWalletCurrencyCode(walletId);

            if (bean.PaymentMeans != null && bean.PaymentMeans.Any())
            {
                foreach (var paymentMean in bean.PaymentMeans)
                {
                    paymentMean.WithdrawalAmount = new Money(paymentMean.WithdrawalAmount.Value, walletId);
                    paymentMean.MinWithdrawalAmount = ConvertCurrencyAmount(new decimal(0.01), paymentMean.WithdrawalCurrencyCode, SelectedWalletCurrency);
                }
            }

            LoadBalance();
        }

        private void WithdrawalAmountChanged(IPaymentMean paymentMean, Money amount)
        {
            paymentMean.WithdrawalAmount = amount;
            // ChargeAmount is the plain sum of every mean's value; after re-tagging, all of them
            // share one wallet.
            bean.ChargeAmount = SumOfPaymentMeans();
        }

        /// <summary>
        /// Returns the amount unchanged when the target is null or equals the source. Otherwise it
        /// multiplies by source rate over target rate. It uses BuyRate for the source and SellRate
        /// for the target when both factors exist, and Rate otherwise. Example: 0.01 with source
        /// rate 2 and target rate 4 gives 0.01 * 2 / 4 = 0.005. A currency missing from the map
        /// throws KeyNotFoundException, and a zero target rate throws DivideByZeroException.
        /// </summary>
        private decimal ConvertCurrencyAmount(decimal amount, CurrencyCode fromCurrency, CurrencyCode toCurrency)
        {
            if (toCurrency == null || toCurrency.Equals(fromCurrency))
            {
                return amount;
            }

            var newAmount = amount;
            var baseExchange = exchangesDictionary[fromCurrency];
            var baseExchangeRate = baseExchange.HasBuyAndSellFactors ? baseExchange.BuyRate : baseExchange.Rate;
            var targetExchange = exchangesDictionary[toCurrency];
            var targetExchangeRate = targetExchange.HasBuyAndSellFactors ? targetExchange.SellRate : targetExchange.Rate;
            return newAmount * (baseExchangeRate / targetExchangeRate);
        }

        private decimal SumOfPaymentMeans()
        {
            var sum = 0m;
            foreach (var paymentMean in bean.PaymentMeans)
            {
                sum += paymentMean.WithdrawalAmount.Value;
            }
            return sum;
        }

        /// <summary>
        /// Each total is in its own wallet's currency; every one is converted to the selected
        /// wallet's currency before summing. Example: totals 10 and 5, both already in that
        /// currency, give 15 tagged with the selected wallet.
        /// </summary>
        private void UpdateTotalWithdrawals()
        {
            decimal totalWithdrawals = 0;
            foreach (var withdrawal in this.totalWithdrawals)
            {
                totalWithdrawals += UpdateWithdrawalDetails(sessionData.GetWalletType(withdrawal.Wallet).CurrencyCode, withdrawal.Value);
            }
            bean.TotalWithdrawals = new Money(totalWithdrawals, bean.SelectedWalletType);
        }

        private decimal UpdateWithdrawalDetails(CurrencyCode currencyCode, decimal amount)
        {
            return ConvertCurrencyAmount(amount, currencyCode, SelectedWalletCurrency);
        }

        private void Save()
        {
            var playerCashoutMeans = new List<BLPlayerCashoutMean>();
            var depositsForCashout = new List<BLDepositForCashout>();
            foreach (var paymentMean in bean.PaymentMeans)
            {
                // Only means with a non-zero amount are sent. Each is sorted by runtime type, so a
                // mean of neither type is dropped.
                if (paymentMean.WithdrawalAmount.Value != decimal.Zero)
                {
                    if (paymentMean is BLPlayerCashoutMean means)
                    {
                        playerCashoutMeans.Add(means);
                    }
                    if (paymentMean is BLDepositForCashout deposits)
                    {
                        depositsForCashout.Add(deposits);
                    }
                }
            }

            // Payment receives only the player cashout means; an unknown operation type throws.
            switch (bean.OperationType)
            {
                case CashoutBean.CashoutOperationType.Cashout:
                    Cashout(playerCashoutMeans, depositsForCashout);
                    break;
                case CashoutBean.CashoutOperationType.CompulsoryCashout:
                    CompulsoryCashout(playerCashoutMeans, depositsForCashout);
                    break;
                case CashoutBean.CashoutOperationType.Payment:
                    Payment(playerCashoutMeans);
                    break;
                default:
                    throw new TorsatraException($"Unsupported operation type: { bean.OperationType}");
            }
        }

        protected void SavingDataCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // OnSave receives whether the save call succeeded.
            bean.OnSave?.Invoke(eventArgs.IsLoaded);
        }

        /// <summary>
        /// Base hooks do nothing or return null; subclasses supply the server calls by overriding
        /// them.
        /// </summary>
        protected virtual Task LoadBalance()
        {
            return null;
        }

        protected virtual void Cashout(ICollection<BLPlayerCashoutMean> means, ICollection<BLDepositForCashout> deposits)
        {
        }

        protected virtual void CompulsoryCashout(ICollection<BLPlayerCashoutMean> means, ICollection<BLDepositForCashout> deposits)
        {
        }

        protected virtual void Payment(ICollection<BLPlayerCashoutMean> means)
        {
        }

        /// <summary>
        /// Must be implemented; Call and UserWalletsSet use it to fetch the payment means.
        /// </summary>
        protected abstract Task LoadMeans();

        protected virtual Task LoadUserWallets()
        {
            return null;
        }
    }
}
