/*
 * Read-only report object that exposes whether the Black Label check is on. The value is copied
 * from the transport in the constructor, and the caption and property order control how it is
 * displayed.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BlackLabel
{
    [ClassVersion("1.2")]
    internal class BLBlackLableSettings : BLReportBase
    {
        protected BLBlackLableSettings(TBlackLabelSettings transport, IServer server) : base(transport, server)
        {
            CheckBlackLabel = transport.checkBlackLabel;
        }

        /// <summary>
        /// Parameterless constructor with no body; CheckBlackLabel keeps its default of false.
        /// </summary>
        protected BLBlackLableSettings()
        {
        }

        [CommonCategory]
        [DisplayText("")]
        public bool CheckBlackLabel { get; }

        public override string GetCaption()
        {
            return "Black Label";
        }

        public override string[] GetOrderProperties()
        {
            // The string must match the property name exactly, or the property is not ordered.
            return new[] {"CheckBlackLabel"};
        }
    }
}
