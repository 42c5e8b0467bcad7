/*
 * Carries the arguments of a player deposit and converts them into TSetPlayerDepositArgs, passing
 * every GUID through TLConverter.PrepareGuid and both strings through PrepareString.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits
{
    public class BLSetPlayerDepositArgs : ITransportable<TSetPlayerDepositArgs>
    {
        public string ReferenceNumber { get; set; }

        public string Note { get; set; }

        public BLBaseGUID PaymentMeans { get; set; }

        public BLBaseGUID Player { get; set; }

        /// <summary>
        /// Holds the payment system id; PlayerDepositRepository fills it from its paymentSystemId
        /// argument.
        /// </summary>
        public BLBaseGUID Type { get; set; }

        public BLBaseGUID WalletId { get; set; }

        public CurrencyMoney Amount { get; set; }

        public TSetPlayerDepositArgs CreateTransport()
        {
            // Amount is the only member not passed through TLConverter; it converts itself with
            // its own CreateTransport.
            return new TSetPlayerDepositArgs
            {
                amount = Amount.CreateTransport(),
                wallet = TLConverter.PrepareGuid(WalletId),
                type = TLConverter.PrepareGuid(Type),
                playerGuid = TLConverter.PrepareGuid(Player),
                paymentMeansGuid = TLConverter.PrepareGuid(PaymentMeans),
                note = TLConverter.PrepareString(Note),
                referenceNumber = TLConverter.PrepareString(ReferenceNumber)
            };
        }
    }
}
