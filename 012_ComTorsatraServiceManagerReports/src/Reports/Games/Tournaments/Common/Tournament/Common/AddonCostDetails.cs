/*
 * Money report value whose base holds the add-on total, with the prize-pool share and the fee kept
 * alongside for the description text.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;

internal class AddonCostDetails : ReportValue<Money>
{
    public AddonCostDetails(Money amount, Money addonPrizeFee, Money addonFee) : base(amount)
    {
        AddonPrizeFee = addonPrizeFee;
        AddonFee = addonFee;
    }

    public Money AddonPrizeFee { get; }
    public Money AddonFee { get; }
}
