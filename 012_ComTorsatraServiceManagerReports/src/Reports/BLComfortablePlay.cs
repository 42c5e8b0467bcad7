/*
 * Holds the comfortable play settings: a maximum loss chain that round-trips through
 * TComfortablePlay, and a support flag kept only in memory. The flag is neither read from nor
 * written to the transport; the wizard base sets it from the game math after loading.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports
{
    namespace Games.Casino.Settings.Common
    {
        /// <summary>
        /// Class BLComfortablePlay.
        /// </summary>
        public class BLComfortablePlay : ITransportable<TComfortablePlay>
        {
            #region Fields

            /// <summary>
            /// Defaults to false and changes only through SupportsComfortablePlay.
            /// </summary>
            private bool supportsComfortablePlay;
            private int maxLossChain;

            #endregion Fields

            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="BLComfortablePlay" /> class.
            /// </summary>
            public BLComfortablePlay()
            {
                // A new instance starts with no loss chain limit value and comfortable play
                // unsupported.
                maxLossChain = 0;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="BLComfortablePlay" /> class.
            /// </summary>
            /// <param name="trasport">The trasport.</param>
            public BLComfortablePlay(TComfortablePlay trasport)
            {
                // Only maxLossChain is read; the support flag stays false.
                maxLossChain = trasport.maxLossChain;
            }

            #endregion Constructors

            #region Properties

            public int MaxLossChain
            {
                get => maxLossChain;
                set => maxLossChain = value;
            }

            #endregion Properties

            #region ITransportable<TComfortablePlay> Members

            /// <summary>
            /// Creates the transport.
            /// </summary>
            /// <returns>TComfortablePlay.</returns>
            public TComfortablePlay CreateTransport()
            {
                // The transport gets maxLossChain alone, so changes to SupportsComfortablePlay are
                // not sent.
                return new TComfortablePlay
                {
                    maxLossChain = maxLossChain
                };
            }

            #endregion

            public bool SupportsComfortablePlay
            {
                get => supportsComfortablePlay;
                set => supportsComfortablePlay = value;
            }
        }
    }
}
