/*
 * Holds a requested Black Label on or off value and turns it into a TBlackLabelSettings transport.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BlackLabel
{
    public class BLBlackLableSettingsEditable : ITransportable<TBlackLabelSettings>
    {
        private readonly bool isEnable;

        public BLBlackLableSettingsEditable(bool isEnable)
        {
            this.isEnable = isEnable;
        }

        /// <summary>
        /// Leaves isEnable at false, so CreateTransport then yields checkBlackLabel false.
        /// </summary>
        protected BLBlackLableSettingsEditable()
        {
        }

        public TBlackLabelSettings CreateTransport()
        {
            return new TBlackLabelSettings
            {
                checkBlackLabel = isEnable
            };
        }
    }
}
