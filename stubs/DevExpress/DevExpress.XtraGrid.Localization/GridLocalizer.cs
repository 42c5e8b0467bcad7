// Stand-in for the DevExpress type DevExpress.XtraGrid.Localization.GridLocalizer (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils.Localization;

namespace DevExpress.XtraGrid.Localization
{
    /// <summary>The WinForms grid's texts; <see cref="XtraLocalizer{T}.Active"/> may be replaced by a derived localizer.</summary>
    public class GridLocalizer : XtraLocalizer<GridStringId>
    {
        static GridLocalizer()
        {
            if (Active == null) Active = new GridLocalizer();
        }

        protected override void PopulateStringTable()
        {
            AddString(GridStringId.FindControlFindButton, "Find");
            AddString(GridStringId.FindControlClearButton, "Clear");
            AddString(GridStringId.MenuFooterSumFormat, "SUM={0}");
            AddString(GridStringId.MenuFooterMinFormat, "MIN={0}");
            AddString(GridStringId.MenuFooterMaxFormat, "MAX={0}");
            AddString(GridStringId.MenuFooterCountFormat, "{0}");
            AddString(GridStringId.MenuFooterAverageFormat, "AVG={0}");
        }

        public static string GetString(GridStringId id)
        {
            return Active.GetLocalizedString(id);
        }
    }
}
