/*
 * Wraps the comp-point on/off switch as an editable report object and converts it to and from
 * TCompPointsSettings.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Settings
{
    [ClassVersion("1.5")]
    internal class BLCompPointsSettings : BLReportBase, ITransportable
    {
        private bool compPointsEnabled;

        [CommonCategory]
        [DisplayText("Enable comp points")]
        public bool CompPointsEnabled
        {
            get { return compPointsEnabled; }
            set { compPointsEnabled = value; }
        }

        /// <summary>
        /// Copies the flag from the server transport. Both constructors are protected, so only
        /// derived classes can call them.
        /// </summary>
        protected BLCompPointsSettings(TCompPointsSettings transport,  IServer server)
            :base(transport, server)
        {
            compPointsEnabled = transport.compPointsEnabled;
        }

        public object GetTransport()
        {
            // Builds a new transport that holds only the current flag, the single value this class
            // carries.
            return new TCompPointsSettings
            {
                compPointsEnabled = compPointsEnabled
            };
        }

        public override string GetCaption()
        {
            return "Comp Points Settings";
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "CompPointsEnabled",
            };
        }

        protected BLCompPointsSettings()
        {
        }
    }


}
