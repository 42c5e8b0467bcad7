/*
 * Converts per-wallet multiplier lists between their transport and domain forms, in both
 * directions. The public extension methods map a whole array or list element by element through
 * the private single-item overloads. Those overloads convert the wallet id and hand each threshold
 * entry to ThresholdMultiplierTransportConverter.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers.Transport
{
  internal static class PointsMultipliersTransportConverter
  {
    private static PointsMultipliers Create( TPointsMultipliers transport )
    {
      // Each entry goes through the ThresholdMultiplier constructor, so a transport threshold of
      // zero or less throws here and stops the conversion of the whole list.
      return new PointsMultipliers( TLConverterBase.GetBaseGUID( transport.wallet ),
        transport.multipliers.Select(
          multiplier => { return ThresholdMultiplierTransportConverter.Create( multiplier ); } ).ToList() );
    }

    private static TPointsMultipliers CreateTransport( PointsMultipliers transport )
    {
      return new TPointsMultipliers
      {
        multipliers = transport.Multipliers.Select(
          multiplier => { return ThresholdMultiplierTransportConverter.CreateTransport( multiplier ); } ).ToArray(),
        wallet = transport.Wallet.PrepareGuid()
      };
    }

    public static IReadOnlyList<PointsMultipliers> Create( this TPointsMultipliers[] transport )
    {
      return transport.Select( Create ).ToList();
    }

    public static TPointsMultipliers[] CreateTransport( this IReadOnlyList<PointsMultipliers> transport )
    {
      return transport.Select( CreateTransport ).ToArray();
    }
  }
}
