/*
 * Money report value for a buy-in total that also keeps the prize-pool share and the fee. The
 * knockout bounty and the bounty jackpot fee are stored only when the attribute list contains
 * Knockout or BountyJackpot. Otherwise they stay null, and the buy-in description skips their
 * lines.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;

internal class BuyInCostDetails : ReportValue<Money>
{
    public BuyInCostDetails(Money amount, Money buyInPrizeFee, Money buyInFee, Money knockoutBounty, Money bountyJpFee, IReadOnlyList<TournamentAttribute> attributes) : base(amount)
    {
        BuyInPrizeFee = buyInPrizeFee;
        BuyInFee = buyInFee;

        if (attributes.Contains(TournamentAttribute.Knockout))
            KnockoutBounty = knockoutBounty;

        if (attributes.Contains(TournamentAttribute.BountyJackpot))
            BountyJpFee = bountyJpFee;
    }

    public Money BuyInPrizeFee { get; }
    public Money BuyInFee { get; }
    public Money? KnockoutBounty { get; }
    public Money? BountyJpFee { get; }
}
