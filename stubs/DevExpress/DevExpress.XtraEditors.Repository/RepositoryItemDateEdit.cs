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

        /// <summary>The mask (and display format) of the date.</summary>
        public string EditMask
        {
            get { return Mask.EditMask; }
            set
            {
                Mask.EditMask = value;
                DisplayFormat.FormatString = value;
                OnPropertiesChanged();
            }
        }

        public DefaultBoolean ShowToday { get; set; }

        public System.DateTime MinValue { get; set; }

        public System.DateTime MaxValue { get; set; }
    }
}
