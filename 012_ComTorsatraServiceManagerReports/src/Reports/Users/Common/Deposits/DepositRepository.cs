/*
 * Shared base for the player and agent deposit repositories: each query sends one async service
 * call and unwraps its result, while subclasses choose the method ids for payment systems, wallets
 * and payment means and implement MakeDeposit. Every query returns an empty result object rather
 * than throwing when the call does not load.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits
{
    abstract class DepositRepository : BaseRepository
    {
        /// <summary>
        /// Method ids supplied by the subclasses; the queries below read them on every call.
        /// </summary>
        protected abstract MethodId GET_PAYMENT_SYSTEMS { get; }
        protected abstract MethodId GET_USER_WALLETS { get; }
        protected abstract MethodId GET_USER_PAYMENT_MEANS { get; }

        protected DepositRepository(IServer server) : base(server) { }

        public async Task<ListCallResult<BLBaseGUID>> GetPaymentSystems(BLBaseGUID userId)
        {
            var commCallEventArgs = await SimplifiedServiceCall.AsyncCallTask(GET_PAYMENT_SYSTEMS, server, new object[] { userId });
            // A loaded response must hold exactly one BLGUIDList or Single throws; each id in that
            // list becomes a BLBaseGUID.
            return commCallEventArgs.IsLoaded
                ? new ListCallResult<BLBaseGUID>(commCallEventArgs.Objects.Cast<BLGUIDList>().Single().Select(id => new BLBaseGUID(id)).ToList())
                : ListCallResult<BLBaseGUID>.EmptyList;
        }

        public async Task<CallResult<BLUserWallets>> GetUserWallets(BLBaseGUID userId)
        {
            var commCallEventArgs = await SimplifiedServiceCall.AsyncCallTask(GET_USER_WALLETS, server, new object[] { userId });
            // Single requires exactly one BLUserWallets object in a loaded response.
            return commCallEventArgs.IsLoaded
                ? new CallResult<BLUserWallets>(commCallEventArgs.Objects.Cast<BLUserWallets>().Single())
                : CallResult<BLUserWallets>.Empty;
        }

        public async Task<ListCallResult<BLCurrencyExchangeRate>> GetCurrencyExchangeRates()
        {
            var commCallEventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_CURRENCY_EXCHANGE_RATES_FOR_CALCULATION, server, typeof(BLCurrencyExchangeRate));
            if (!commCallEventArgs.IsLoaded)
            {
                return ListCallResult<BLCurrencyExchangeRate>.EmptyList;
            }

            var exchangeRates = commCallEventArgs.Objects.Cast<BLCurrencyExchangeRate>().ToList();
            // The default currency is appended after the loaded rates, so a loaded result has at
            // least one entry, e.g. two server rates give three entries.
            exchangeRates.Add(new BLCurrencyExchangeRate(SessionData.Options.DefaultCurrencyCode, server));
            return new ListCallResult<BLCurrencyExchangeRate>(exchangeRates);
        }

        public async Task<ListCallResult<CurrencyCode>> GetPaymentSystemCurrencies(BLBaseGUID paymentSystemId)
        {
            var commCallEventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_CURRENCIES_FOR_PAYMENT_SYSTEM, server, new object[] { paymentSystemId }, typeof(CurrencyCodeListTransportConverter));
            // One converter object wraps the whole currency code list, and its Value becomes the
            // result list.
            return commCallEventArgs.IsLoaded
                ? new ListCallResult<CurrencyCode>(commCallEventArgs.Objects.Cast<CurrencyCodeListTransportConverter>().Single().Value)
                : ListCallResult<CurrencyCode>.EmptyList;
        }

        public async Task<ListCallResult<BLPaymentMeansSelectItem>> GetUserPaymentMeans(BLBaseGUID userId, BLBaseGUID paymentMeansTypeId)
        {
            var commCallEventArgs = await SimplifiedServiceCall.AsyncCallTask(GET_USER_PAYMENT_MEANS, server, new object[] { userId, paymentMeansTypeId });
            // Unlike the single-object queries, every returned item is kept, so a loaded call with
            // zero items yields an empty list.
            return commCallEventArgs.IsLoaded
                ? new ListCallResult<BLPaymentMeansSelectItem>(commCallEventArgs.Objects.Cast<BLPaymentMeansSelectItem>().ToList())
                : ListCallResult<BLPaymentMeansSelectItem>.EmptyList;
        }

        /// <summary>
        /// Implemented per user type; returns whether the deposit call loaded.
        /// </summary>
        public abstract Task<bool> MakeDeposit(BLBaseGUID userId, BLBaseGUID paymentSystemId, BLBaseGUID paymentMeansId, decimal amount, CurrencyCode currencyCode, BLBaseGUID walletId, string referenceNumber, string note);

    }
}
