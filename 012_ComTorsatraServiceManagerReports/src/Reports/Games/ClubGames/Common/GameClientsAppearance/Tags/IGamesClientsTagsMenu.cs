/*
 * Contract for the tags popup menu: it exposes the DevExpress PopupMenu and its tags control, and
 * takes write-only flags enabling copy, delete and icon actions.
 */
using DevExpress.XtraBars;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags
{
    internal interface IGamesClientsTagsMenu
    {
        PopupMenu PopupMenu { get; }

        IGameClientsTagsControl Control { get; }

        bool CopySettingsEnabled { set; }

        bool DeleteRowsEnabled { set; }

        bool OpenIconEnabled { set; }

        bool PasteIconEnabled { set; }

        bool ClearIconEnabled { set; }
    }
}
