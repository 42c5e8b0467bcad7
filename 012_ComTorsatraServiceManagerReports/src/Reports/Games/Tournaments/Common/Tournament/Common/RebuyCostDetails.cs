/*
 * Money report value whose base holds the rebuy total, with the prize-pool share and the fee kept
 * alongside for the description text.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;

internal class RebuyCostDetails : ReportValue<Money>
{
    public RebuyCostDetails(Money amount, Money rebuyPrizeFee, Money rebuyFee) : base(amount)
    {
        RebuyPrizeFee = rebuyPrizeFee;
        RebuyFee = rebuyFee;
    }

    public Money RebuyPrizeFee { get; }
    public Money RebuyFee { get; }
}
