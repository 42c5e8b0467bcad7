/*
 * Generic range-row editor view; T must implement IRangeRow and have a parameterless constructor.
 * Callers supply a DevExpress popup menu, a presenter and the rows.
 */
using System.Collections.Generic;
using DevExpress.XtraBars;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.RangeEditor
{
    internal interface IRangeEditorView<T> where T : IRangeRow, new()
    {
        void SetPopupMenu(PopupMenu popupMenu);

        void SetPresenter(RangeEditorPresenter<T> presenter);

        void SetRows(ICollection<T> rows);
    }
}
