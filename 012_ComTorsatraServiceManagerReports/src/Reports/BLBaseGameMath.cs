/*
 * Serves as the base for a game's math settings: a payout percent plus flags for natural game,
 * payout percent support and use, and comfortable play. The transport constructor copies all five
 * values in. InitTrasport writes only the payout percent and the use flag back out, so the support
 * flags travel one way, from transport into the object. Subclasses create their own transport
 * subtype in CreateTransport and call InitTrasport on it, as BLCasinoGameMath does.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports
{
    namespace Games.Casino.Settings.Common
    {
        /// <summary>
        /// Class BLBaseGameMath.
        /// </summary>
        public abstract class BLBaseGameMath : ITransportable<TAbstractGameMath>
        {
            #region Constructors

            public BLBaseGameMath()
            {
                // All flags keep the default false; only the percent is set explicitly.
                payoutPercent = 0;
            }

            /// <summary>
            /// Expects a non-null transport; every field is read from it.
            /// </summary>
            public BLBaseGameMath(TAbstractGameMath gameMath)
            {
                payoutPercent = gameMath.payoutPercent;
                supportsNaturalGame = gameMath.supportsNaturalGame;
                supportsPayoutPercent = gameMath.supportsPayoutPercent;
                usePayoutPercent = gameMath.usePayoutPercent;
                supportsComfortablePlay = gameMath.supportsComfortablePlay;
            }

            #endregion Constructors

            #region Methods

            public double PayoutPercent
            {
                get => payoutPercent;
                set => payoutPercent = value;
            }

            /// <summary>
            /// Must be called on the new transport before it is returned, or its payout fields stay
            /// at their defaults.
            /// </summary>
            protected void InitTrasport(TAbstractGameMath abstractGameMath)
            {
                abstractGameMath.payoutPercent = payoutPercent;
                abstractGameMath.usePayoutPercent = usePayoutPercent;
            }

            #endregion Methods

            #region Fields

            private double payoutPercent;
            private bool supportsNaturalGame;
            private bool supportsPayoutPercent;
            private bool usePayoutPercent;
            private bool supportsComfortablePlay;

            #endregion Fields

            public bool SupportsNaturalGame
            {
                get => supportsNaturalGame;
                set => supportsNaturalGame = value;
            }

            public bool SupportsPayoutPercent
            {
                get => supportsPayoutPercent;
                set => supportsPayoutPercent = value;
            }

            public bool UsePayoutPercent
            {
                get => usePayoutPercent;
                set => usePayoutPercent = value;
            }

            public bool SupportsComfortablePlay
            {
                get => supportsComfortablePlay;
                set => supportsComfortablePlay = value;
            }

            #region ITransportable<TAbstractGameMath> Members

            /// <summary>
            /// Creates the transport.
            /// </summary>
            /// <returns>TAbstractGameMath.</returns>
            public abstract TAbstractGameMath CreateTransport();

            #endregion
        }
    }
}
