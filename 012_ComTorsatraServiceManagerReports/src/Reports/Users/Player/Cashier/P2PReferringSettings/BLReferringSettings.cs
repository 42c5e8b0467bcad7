/*
 * A read-only report row for a player's referral settings, built from the same
 * TPlayerReferringSettings transport as the editable form. Three properties carry DisplayText and
 * CommonCategory attributes, and GetOrderProperties lists those same three by name. Player has
 * neither attribute.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    [ClassVersion("1.13")]
    internal class BLReferringSettings : BLReportBase
    {
        /// <summary>
        /// Both constructors are protected, so only derived classes can create instances.
        /// </summary>
        protected BLReferringSettings()
        {
        }

        protected BLReferringSettings(TPlayerReferringSettings transport, IServer server) : base(transport, server)
        {
            this.CampaignTypeName = transport.campaignTypeName;
            // The flag becomes display text: true gives "Active", false gives "Inactive".
            this.BonusStatus = transport.bonusEnabled ? "Active" : "Inactive";
            this.AsMemo = new BLTextSources(transport.asMemo, server);
            this.Player = TLConverter.GetPlayer(transport.player, server);
        }

        [DisplayText("Referring program")]
        [CommonCategory]
        public string CampaignTypeName { get; }

        [DisplayText("Bonus")]
        [CommonCategory]
        public BLTextSources AsMemo { get; }

        [DisplayText("Bonus status")]
        [CommonCategory]
        public string BonusStatus { get; }

        public BLPlayer Player { get; }

        public override string GetCaption()
        {
            return "P2P Referring Settings";
        }

        /// <summary>
        /// nameof keeps this list in step if a property is renamed. The order is program, status,
        /// then bonus memo, which differs from the declaration order.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { nameof(BLReferringSettings.CampaignTypeName), nameof(BLReferringSettings.BonusStatus), nameof(BLReferringSettings.AsMemo) };
        }
    }
}
