/*
 * Gamer link that also carries that gamer's PlayerNotes, so a property descriptor can add the
 * notes' description and icon to the link cell.
 */
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes
{
  internal class PlayerNotesGamerExplorerLink : GamerExplorerLink
  {
    public PlayerNotesGamerExplorerLink(
      BLGamer gamer,
      IComparable value,
      PlayerNotes playerNotes)
      : base(gamer, value)
    {
      this.PlayerNotes = playerNotes;
    }

    public PlayerNotes PlayerNotes { get; }
  }
}
