/*
 * Declares the abstract base for additional game settings that convert to a
 * TAdditionalGameTableSettings transport, and leaves the whole conversion to subclasses.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports
{
    namespace Games.Casino.Settings.Common
    {
        /// <summary>
        /// No state or shared logic lives here; a subclass only has to supply CreateTransport.
        /// </summary>
        internal abstract class BLAdditionalGameSettings : ITransportable<TAdditionalGameTableSettings>
        {
            #region ITransportable<TAdditionalGameTableSettings> Members

            /// <summary>
            /// Creates the transport.
            /// </summary>
            /// <returns>TAdditionalGameTableSettings.</returns>
            public abstract TAdditionalGameTableSettings CreateTransport();

            #endregion
        }
    }
}
