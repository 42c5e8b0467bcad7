using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports
{
    namespace Games.Casino.Settings.Common
    {
        /// <summary>
        /// Class BLCasinoGameMath.
        /// </summary>
        internal class BLCasinoGameMath : BLBaseGameMath
        {
            #region Fields

            /// <summary>
            /// Null for objects made with the parameterless constructor.
            /// </summary>
            private readonly double[] allowedPayoutPercents;

            #endregion Fields

            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="BLCasinoGameMath" /> class.
            /// </summary>
            public BLCasinoGameMath()
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="BLCasinoGameMath" /> class.
            /// </summary>
            /// <param name="gameMath">The game math.</param>
            public BLCasinoGameMath(TCasinoGameMath gameMath)
                : base(gameMath)
            {
                allowedPayoutPercents = gameMath.allowedPayoutPercents;
            }

            #endregion Constructors

            #region Properties

            /// <summary>
            /// Returns the stored array itself, so changes made by callers show up here.
            /// </summary>
            public double[] AllowedPayoutPercents => allowedPayoutPercents;

            #endregion Properties

            #region TAbstractGameMath Members

            /// <summary>
            /// Creates the transport.
            /// </summary>
            /// <returns>TAbstractGameMath.</returns>
            public override TAbstractGameMath CreateTransport()
            {
                // The allowed percents are not sent back. Only the fields set in InitTrasport
                // reach the server.
                TCasinoGameMath gameMath = new TCasinoGameMath();
                InitTrasport(gameMath);
                return gameMath;
            }

            #endregion
        }
    }
}
