/*
 * Business object for one comp points adjustment record. It adds the face from the transport to
 * the base adjustment data, shows "Player" as its default explorer and fixes the column order with
 * Face first.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Adustment
{
    [ClassVersion("1.5")]
    internal class BLPlayerCompPointsAdjustments : BLPlayerBaseAdjustment
    {
        protected BLPlayerCompPointsAdjustments()
        {

        }

        /// <summary>
        /// The base constructor handles the rest of the transport, and this one copies only the
        /// face.
        /// </summary>
        protected BLPlayerCompPointsAdjustments(TransportLayer.TAdjustment adjustment, IServer server) : base(adjustment, server)
        {
            Face = adjustment.face;
        }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        public override string DefaultExplorer
        {
            get => "Player";
        }

        public override string GetCaption()
        {
            return "Comp points adjustment";
        }

        public override string[] GetOrderProperties()
        {
            return new string[] { "Face", "Date", "Initiator", "ShortId", "Player", "Amount", "Comment" };
        }
    }
}
