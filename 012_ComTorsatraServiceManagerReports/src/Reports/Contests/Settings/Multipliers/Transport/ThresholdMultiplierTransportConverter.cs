/*
 * Maps one threshold entry to and from its transport form.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers.Transport
{
  internal static class ThresholdMultiplierTransportConverter
  {
    public static ThresholdMultiplier Create( this TThresholdMultiplier transport )
    {
      // Both fields are read with GetDecimal, and the constructor then rejects a threshold that is
      // not positive.
      return new ThresholdMultiplier( transport.threshold.GetDecimal(), transport.multiplier.GetDecimal() );
    }
    
    public static TThresholdMultiplier CreateTransport( this ThresholdMultiplier thresholdMultiplier )
    {
      return new TThresholdMultiplier
      {
        threshold = new Chips( thresholdMultiplier.Threshold ).CreateTransport(),
        multiplier = TLConverter.PrepareDecimal( thresholdMultiplier.Multiplier )
      };
    }
  }
}
