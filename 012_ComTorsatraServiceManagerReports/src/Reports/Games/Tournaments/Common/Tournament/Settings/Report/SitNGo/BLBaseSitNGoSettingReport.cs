/*
 * Builds a read-only sit-and-go settings report row from a server transport object. The base
 * constructor fills the common tournament fields first. Then this constructor converts the addon,
 * rebuy, bounty, bounty jackpot fee and guarantee amounts to Money in one wallet pocket. It groups
 * them into three cost-detail objects for the common category. The buy-in group reuses values the
 * base class already set.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Tickets;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report.SitNGo
{
    internal abstract class BLBaseSitNGoSettingReport : BLBaseTournamentSettingReport
    {
        /// <summary>
        /// Leaves every property unset; only the transport constructor fills them.
        /// </summary>
        protected BLBaseSitNGoSettingReport()
        {
        }

        protected BLBaseSitNGoSettingReport(TAbstractTournamentSettings transport, IServer server)
            : base(transport, server)
        {
            // An object in error keeps every property here null; callers must not assume the cost
            // details are set.
            if (StatusState == ObjectStatus.Error)
            {
                return;
            }
            // The pocket is read once, so every amount below is converted in the same pocket.
            BLWalletPocket pocket = Constants.WalletPocket;

            Money addonCost = TLConverter.GetMoney(transport.addonCost, pocket);
            Money addonPrizeFee = TLConverter.GetMoney(transport.addonPrizeFee, pocket);
            Money addonFee = TLConverter.GetMoney(transport.addonFee, pocket);

            Money rebuyCost = TLConverter.GetMoney(transport.rebuyCost, pocket);
            Money rebuyPrizeFee = TLConverter.GetMoney(transport.rebuyPrizeFee, pocket);
            Money rebuyFee = TLConverter.GetMoney(transport.rebuyFee, pocket);

            KnockoutBounty = TLConverter.GetMoney(transport.knockoutBounty, pocket);
            GuaranteedPrize = TLConverter.GetMoney(transport.guarantedPrize, pocket);

            Money bountyJpFee = TLConverter.GetMoney(transport.bountyJpFee, pocket);

            // Mixes base-class values (BuyInCost, BuyIn, Fee, Attributes) with amounts converted
            // above. KnockoutBounty must therefore be assigned before this line.
            BuyInCostDetails = new BuyInCostDetails(BuyInCost, BuyIn, Fee, KnockoutBounty, bountyJpFee, Attributes);
            RebuyCostDetails = new RebuyCostDetails(rebuyCost, rebuyPrizeFee, rebuyFee);
            AddonCostDetails = new AddonCostDetails(addonCost, addonPrizeFee, addonFee);
        }

        [CommonCategory]
        [DisplayText("Buy-in cost")]
        public BuyInCostDetails BuyInCostDetails { get; }

        [CommonCategory]
        [DisplayText("Rebuy cost")]
        public RebuyCostDetails RebuyCostDetails { get; }

        [CommonCategory]
        [DisplayText("Addon cost")]
        public AddonCostDetails AddonCostDetails { get; }

        /// <summary>
        /// Unlike its neighbours it has no category or display text. Its value still reaches the
        /// report through BuyInCostDetails.
        /// </summary>
        public Money KnockoutBounty { get; }

        /// <summary>
        /// Shows the base Guid again under a sit-and-go label.
        /// </summary>
        [CommonCategory]
        [DisplayText("Sit'n'go setting ID")]
        public BLBaseGUID SiNGoSettingId => Guid;

        /// <summary>
        /// Hidden unless the user shows it, and edited with an integer mask.
        /// </summary>
        [CommonCategory]
        [DisplayText("GTD")]
        [EditMaskString(EditMaskKeys.Integer)]
        [DefaultHidden]
        public Money GuaranteedPrize { get; }
    }
}
