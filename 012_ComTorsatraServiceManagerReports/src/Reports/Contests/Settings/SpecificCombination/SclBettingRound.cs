/*
 * An immutable pair of a betting round's display name and its number, built from transport data by
 * SclGameTypeConfig.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SpecificCombination
{
  public class SclBettingRound
  {
    public SclBettingRound(string name, int number)
    {
      Name = name;
      Number = number;
    }

    public string Name
    {
      get;
    }

    public int Number
    {
      get;
    }
  }
}
