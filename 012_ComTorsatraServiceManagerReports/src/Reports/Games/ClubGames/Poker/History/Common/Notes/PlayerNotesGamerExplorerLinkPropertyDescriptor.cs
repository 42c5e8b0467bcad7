/*
 * Describes a gamer link cell that shows notes. Its value description and icon both come from
 * PlayerNotesPropertyDescriptor, applied to the link's PlayerNotes, so link cells and plain note
 * cells render notes the same way.
 */
using System;
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PlayerNotes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes
{
  internal class PlayerNotesGamerExplorerLinkPropertyDescriptor : 
    ReportPropertyDescriptor<PlayerNotesGamerExplorerLink>
  {
    public PlayerNotesGamerExplorerLinkPropertyDescriptor()
    {
      // The description is marked as HTML, to match the HTML-encoded text FormatDescription
      // builds. The icon is placed on the right of the link.
      this.HasValueDescriptionFormatter(PlayerNotesGamerExplorerLinkPropertyDescriptor.FormatDescription);
      this.AsValueDescriptionHtml();
      this.HasIconFormatter(PlayerNotesGamerExplorerLinkPropertyDescriptor.FormatIcon);
      this.AsRightIcon();
    }

    private static string FormatDescription(PlayerNotesGamerExplorerLink link)
    {
      return PlayerNotesPropertyDescriptor.FormatDescription(link.PlayerNotes);
    }

    private static Image FormatIcon(PlayerNotesGamerExplorerLink link)
    {
      return PlayerNotesPropertyDescriptor.FormatIcon(link.PlayerNotes);
    }
  }
}
