/*
 * Declares the abstract base for jackpot settings objects that can turn themselves into a
 * TAbstractJackpotSettings transport; each concrete subclass builds its own transport subtype.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports
{
    namespace Games.Casino.Settings.Common
    {
        /// <summary>
        /// BLBadBeatJackpotSettings is the shown subclass.
        /// </summary>
        internal abstract class BLAbstractJackpotSettings : ITransportable<TAbstractJackpotSettings>
        {
            #region ITransportable<TAbstractJackpotSettings> Members

            /// <summary>
            /// Creates the transport.
            /// </summary>
            /// <returns>TAbstractJackpotSettings.</returns>
            public abstract TAbstractJackpotSettings CreateTransport();

            #endregion
        }
    }
}
