/*
 * Control-side contract for the game client tags editor: it shows tag data and an image, reports
 * image errors, adds and deletes rows, returns the selected tags, and marks copying with BeginCopy
 * and EndCopy.
 */
using System.Collections.Generic;
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags
{
    internal interface IGameClientsTagsControl
    {
        void TagAdded(AppearanceViewModel tag);

        void BeginCopy();

        void EndCopy();

        void DeleteSelectedRows();

        IReadOnlyList<AppearanceViewModel> GetSelectedTags();

        void SetData(IReadOnlyList<AppearanceViewModel> tags);

        void SetImage(Image image);

        void ShowImageError(string error);
    }
}
