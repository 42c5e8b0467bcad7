/*
 * Turns a PokerStakesAnte into the text of one report cell. A nonzero point score takes priority.
 * Otherwise the stakes range is shown, except for Turkish poker and Teen Patti, followed by a
 * nonzero ante, joined with " - ".
 */
using System;
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte
{
  internal class PokerStakesAntePropertyDescriptor : ReportPropertyDescriptor<PokerStakesAnte>
  {
    public PokerStakesAntePropertyDescriptor()
    {
      // Registers Format as the formatter for this property's cell value.
      HasValueFormatter<string>(Format);
    }

    private static string Format(
      PokerStakesAnte stakesAnte,
      BLReportBase context)
    {
      // A nonzero point score replaces everything else, so stakes and ante are ignored for that
      // value.
      if (stakesAnte.PointScore != Money.ZERO)
        return stakesAnte.PointScore.ToString((IFormatProvider) context.ServerFormatProvider);
      StringBuilder stringBuilder = new StringBuilder();
      if (!stakesAnte.IsTurkishPoker && !stakesAnte.IsTeenPatti)
      {
        BLDecimalRange stakes = stakesAnte.Stakes;
        // With no lower bound only the upper bound is shown, in brackets: an upper bound of 10
        // gives "[10.00]" under an en-US culture.
        if (stakes.From.HasValue)
          stringBuilder.Append(stakes);
        else
          stringBuilder.Append(string.Format("[{0:n}]", stakes.To));
      }
      decimal ante = stakesAnte.Ante;
      if (ante != Decimal.Zero)
      {
        // The separator is written only after stakes text, so Turkish poker with ante 5 gives
        // "5.00" and Teen Patti gives "[5.00]", each with no leading dash.
        if (stringBuilder.Length != 0)
          stringBuilder.Append(" - ");
        stringBuilder.Append(stakesAnte.IsTeenPatti ? string.Format("[{0:n}]", ante) : ante.ToString("n"));
      }
      // If there are no stakes and no ante, the result is an empty string.
      return stringBuilder.ToString();
    }
  }
}
