/*
 * Pairs the player's note on an opponent with the opponent's note on the player and the opponent's
 * login. Either note may be null.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes
{
  internal class PlayerNotes
  {
    public PlayerNotes(BLPlayerNotes playerNote, BLPlayerNotes opponentNote, string opponentLogin)
    {
      this.PlayerNote = playerNote;
      this.OpponentNote = opponentNote;
      this.OpponentLogin = opponentLogin;
    }

    public string OpponentLogin { get; }

    public BLPlayerNotes PlayerNote { get; }

    public BLPlayerNotes OpponentNote { get; }
  }
}
