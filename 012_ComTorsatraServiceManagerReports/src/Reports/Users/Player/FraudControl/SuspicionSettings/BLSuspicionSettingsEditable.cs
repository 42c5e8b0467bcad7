/*
 * Editable copy of the suspicion settings, used as the working object of the edit form. It is read
 * from a TSuspicionSettings transport and written back to a new one through CreateTransport,
 * converting the ratio with TLConverter in both directions.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using TransportLayer=Com.Torsatra.ServiceManager.TransportLayer;
using BizLogic=Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.SuspicionSettings
{
    internal class BLSuspicionSettingsEditable: ITransportable<TransportLayer.TSuspicionSettings>
    {
        protected BLSuspicionSettingsEditable(TransportLayer.TSuspicionSettings transport, BizLogic.IServer server)
        {
            this.MaxRatio = TLConverter.GetDecimal(transport.maxRatio);
            // The transport's checkUserInBlackList maps to CheckUserPresInBlackList, and
            // CreateTransport maps it back the same way.
            this.CheckUserPresInBlackList = transport.checkUserInBlackList;
        }

        protected BLSuspicionSettingsEditable()
        {
        }

        #region Properties

        public decimal MaxRatio { get; set; }

        public bool CheckUserPresInBlackList { get; set; }

        /// <summary>
        /// Builds a new transport from the current property values each time it is called; the
        /// ratio goes through PrepareDecimal, the counterpart of the GetDecimal used when reading.
        /// </summary>
        public TransportLayer.TSuspicionSettings CreateTransport()
        {
            return new TransportLayer.TSuspicionSettings
            {
                checkUserInBlackList = this.CheckUserPresInBlackList,
                maxRatio = TLConverter.PrepareDecimal(this.MaxRatio),
            };
        }

        #endregion
    }
}
