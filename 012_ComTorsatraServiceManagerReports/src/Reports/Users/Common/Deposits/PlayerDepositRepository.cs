/*
 * Player version of the deposit repository: it supplies player-specific method ids for payment
 * systems, visible external wallets and payment means, and records a manual player deposit.
 * MakeDeposit builds BLSetPlayerDepositArgs, converts them and sends one SET_PLAYER_DEPOSIT call
 * whose expected result types are the deposit and both player summary types.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Deposits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits
{
    class PlayerDepositRepository : DepositRepository
    {
        public PlayerDepositRepository(IServer server) : base(server) { }

        protected override MethodId GET_PAYMENT_SYSTEMS
        {
            get { return MethodIdCM.GET_PAYMENT_SYSTEMS_WITH_ALLOWED_MANUAL_DEPOSITS_FOR_PLAYER; }
        }

        protected override MethodId GET_USER_WALLETS
        {
            get { return MethodIdCM.GET_PLAYER_VISIBLE_EXTERNAL_WALLETS; }
        }

        protected override MethodId GET_USER_PAYMENT_MEANS
        {
            get { return MethodIdCM.LIST_PAYMENT_MEANS_FOR_PLAYER_DEPOSIT; }
        }

        /// <summary>
        /// Only the loaded flag comes back; a failed call gives false with no error detail.
        /// </summary>
        public override async Task<bool> MakeDeposit(BLBaseGUID userId, BLBaseGUID paymentSystemId, BLBaseGUID paymentMeansId, decimal amount, CurrencyCode currencyCode, BLBaseGUID walletId, string referenceNumber, string note)
        {
            // userId becomes the Player field and paymentSystemId the Type field of the arguments.
            var makeDepositArgs = new BLSetPlayerDepositArgs
            {
                Type = paymentSystemId,
                PaymentMeans = paymentMeansId,
                WalletId = walletId,
                Player = userId,
                Amount = new CurrencyMoney(amount, currencyCode),
                Note = note,
                ReferenceNumber = referenceNumber
            };
            // Strings and GUIDs are normalised by TLConverter inside CreateTransport, not here.
            var transport = makeDepositArgs.CreateTransport();
            var res = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_PLAYER_DEPOSIT, server,
                    new object[] { transport },
                    new[] { typeof(BLPlayerDeposit), typeof(BLPlayerSummaryInfo), typeof(BLPlayerSummaryInfoForPlayer) }
                );
            return res.IsLoaded;
        }
    }
}
