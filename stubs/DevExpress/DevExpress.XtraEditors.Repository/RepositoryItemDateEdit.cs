// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemDateEdit (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a date editor.</summary>
    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit()
        {
            DisplayFormat.FormatType = FormatType.DateTime;
            DisplayFormat.FormatString = "d";
        }

        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();

        public bool ShowWeekNumbers { get; set; }

        public DefaultBoolean ShowToday { get; set; }
    }
}
