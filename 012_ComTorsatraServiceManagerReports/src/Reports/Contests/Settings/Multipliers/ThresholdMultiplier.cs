/*
 * Holds one threshold and multiplier pair; the constructor rejects a zero or negative threshold,
 * while the multiplier stays settable and is never range-checked.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers
{
  internal class ThresholdMultiplier
  {
    public ThresholdMultiplier( decimal threshold, decimal multiplier )
    {
      if ( threshold <= 0 )
      {
        throw new ArgumentOutOfRangeException( "threshold", "Threshold must be positive" );
      }

      Threshold = threshold;
      Multiplier = multiplier;
    }
    
    public decimal Threshold { get; }
    
    public decimal Multiplier { get; set; }
  }
}
