/*
 * Editable copy of the failed-login settings. The protected constructor reads four values from the
 * transport and converts both ids with TLConverterBase.GetBaseGUID. The properties can then be
 * changed, and CreateTransport writes all four back, converting the ids with
 * TLConverter.PrepareGuid. A read followed by a write gives a round trip of the same fields.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.FailedLogin
{
    internal class BLFailedLoginEditable : ITransportable<TFailedLoginSettings>
    {
        protected BLFailedLoginEditable(TFailedLoginSettings transport, IServer server)
        {
            DeclineLoginPeriod = transport.declineLoginPeriod;
            FailedLoginThreshold = transport.failedLoginThreshold;
            // The action and registration ids are stored as BLBaseGUID so they can be compared
            // with server constants, and are converted back on output.
            FailedLoginAction = TLConverterBase.GetBaseGUID(transport.failedLoginAction);
            RegistrationSettings = TLConverterBase.GetBaseGUID(transport.registrationSettings);
        }

        /// <summary>
        /// Without a transport, the integers start at zero and the guid properties at null.
        /// </summary>
        protected BLFailedLoginEditable()
        {
        }

        public int DeclineLoginPeriod { get; set; }
        public BLBaseGUID FailedLoginAction { get; set; }
        public int FailedLoginThreshold { get; set; }
        public BLBaseGUID RegistrationSettings { get; set; }

        /// <summary>
        /// A new transport is built from the current property values on each call, so edits made
        /// after construction are included.
        /// </summary>
        public TFailedLoginSettings CreateTransport()
        {
            return new TFailedLoginSettings
            {
                declineLoginPeriod = DeclineLoginPeriod,
                failedLoginThreshold = FailedLoginThreshold,
                failedLoginAction = TLConverter.PrepareGuid(FailedLoginAction),
                registrationSettings = TLConverter.PrepareGuid(RegistrationSettings)
            };
        }
    }
}
