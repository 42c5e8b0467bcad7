/*
 * Money report value for a windfall buy-in total, keeping its pot share, fee, jackpot fee and
 * bounty jackpot fee. All four are stored unconditionally, and whether the bounty jackpot fee is
 * shown is left to the description.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;

internal class WindfallBuyInCostDetails : ReportValue<Money>
{
    public WindfallBuyInCostDetails(Money amount, Money buyInPrizeFee, Money buyInFee, Money jackpotFee, Money bountyJpFee) : base(amount)
    {
        BuyInPrizeFee = buyInPrizeFee;
        BuyInFee = buyInFee;
        JackpotFee = jackpotFee;
        BountyJpFee = bountyJpFee;
    }

    public Money BuyInPrizeFee { get; }
    public Money BuyInFee { get; }
    public Money JackpotFee { get; }
    public Money BountyJpFee { get; }
}
