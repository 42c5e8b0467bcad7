/*
 * Immutable note built from a TPlayerNotes transport. Mark and text are passed through
 * TLConverter.PrepareString once, in the constructor.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes
{
  public class BLPlayerNotes
  {
    public BLPlayerNotes(TPlayerNotes notes)
    {
      this.Mark = TLConverter.PrepareString(notes.mark);
      this.Text = TLConverter.PrepareString(notes.text);
    }

    public string Text { get; }

    public string Mark { get; }
  }
}
