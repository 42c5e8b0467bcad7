/*
 * Holds the auto-control state of a game's bank (an available amount, a reserved amount and a
 * controlled flag) and maps it to and from a TAutocontrol transport, converting each amount with
 * TLConverter.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports
{
    namespace Games.Casino.Settings.Common
    {
        /// <summary>
        /// Class BLAutocontrol.
        /// </summary>
        public class BLAutocontrol : ITransportable<TAutocontrol>
        {
            private Money bankAvailableAmount;
            /// <summary>
            /// Readonly: only the constructors set it, and CreateTransport sends it back unchanged.
            /// </summary>
            private readonly Money bankReservedAmount;
            private bool controlled;

            /// <summary>
            /// Fresh settings start with both amounts at Money.ZERO and control switched on.
            /// </summary>
            public BLAutocontrol()
            {
                bankAvailableAmount = Money.ZERO;
                bankReservedAmount = Money.ZERO;
                controlled = true;
            }

            public BLAutocontrol(TAutocontrol autocontrol)
            {
                // Expects a non-null autocontrol; the wizard base calls this only after checking
                // that.
                bankAvailableAmount = TLConverter.GetMoney(autocontrol.bankAvailableAmount);
                bankReservedAmount = TLConverter.GetMoney(autocontrol.bankReservedAmount);
                controlled = autocontrol.controlled;
            }

            public Money BankAvailableAmount
            {
                get => bankAvailableAmount;
                set => bankAvailableAmount = value;
            }

            public Money BankReservedAmount => bankReservedAmount;

            public bool Controlled
            {
                get => controlled;
                set => controlled = value;
            }

            #region ITransportable<TAutocontrol> Members

            /// <summary>
            /// Creates the transport.
            /// </summary>
            /// <returns>TAutocontrol.</returns>
            public TAutocontrol CreateTransport()
            {
                // Both amounts are converted back with PrepareMoney, so a round trip keeps the
                // reserved amount as it was received.
                return new TAutocontrol
                {
                    bankAvailableAmount = TLConverter.PrepareMoney(bankAvailableAmount),
                    bankReservedAmount = TLConverter.PrepareMoney(bankReservedAmount),
                    controlled = controlled
                };
            }

            #endregion
        }
    }
}
