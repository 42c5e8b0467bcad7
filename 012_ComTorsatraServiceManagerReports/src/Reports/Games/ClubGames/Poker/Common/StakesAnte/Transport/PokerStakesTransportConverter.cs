/*
 * Extension methods that copy poker stakes between the transport TStakes and PokerStakes. The low
 * stake maps to the low stake and the high stake to the high stake, read through GetDecimal and
 * written through TLConverter.PrepareDecimal.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte.Transport
{
  internal static class PokerStakesTransportConverter
  {
    public static PokerStakes Create(this TStakes transport)
    {
      return new PokerStakes(transport.lowStake.GetDecimal(), transport.highStake.GetDecimal());
    }

    public static TStakes ConvertToTransport(this PokerStakes pokerStakes)
    {
      return new TStakes()
      {
        highStake = TLConverter.PrepareDecimal(new Decimal?(pokerStakes.HighStake)),
        lowStake = TLConverter.PrepareDecimal(new Decimal?(pokerStakes.LowStake))
      };
    }
  }
}
