/*
 * Hand row for the boost pools history, built from a TPokerHand through BLPokerHand. It adds only
 * a fixed column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolsHistory
{
  [ClassVersion("1.13")]
  internal class BoostPoolPokerHandReport : BLPokerHand
  {
    protected BoostPoolPokerHandReport(TPokerHand hand, IServer server) : base(hand, server)
    {
    }

    protected BoostPoolPokerHandReport()
    {
    }

    public override string[] GetOrderProperties()
    {
      // The declared size must equal the number of entries, or the code does not compile, so
      // adding a column also means raising 15.
      return new string[15]
      {
        nameof (StartDate),
        nameof (FinishDate),
        nameof (GameCaption),
        nameof (Stakes),
        nameof (TableName),
        nameof (Currency),
        nameof (Seats),
        nameof (Attributes),
        nameof (IconHandNumber),
        nameof (Players),
        nameof (Pot),
        nameof (BoardCards),
        nameof (Rake),
        nameof (HandJackpotFee),
        nameof (HandCompPoints)
      };
    }
  }
}
