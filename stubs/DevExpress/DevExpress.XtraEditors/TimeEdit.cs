// Stand-in for the DevExpress type DevExpress.XtraEditors.TimeEdit (not served here), written from the callers in this tree: called members only.
using System;
using System.Globalization;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>An editor of a time of day: shows its <see cref="Time"/> as text and parses typed times.</summary>
    public class TimeEdit : ButtonEdit
    {
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTimeEdit();
        }

        /// <summary>The edit value as a date and time (today's date when the value is a time span).</summary>
        public DateTime Time
        {
            get
            {
                if (EditValue is DateTime time) return time;
                if (EditValue is TimeSpan span) return DateTime.Today + span;
                return DateTime.MinValue;
            }
            set { EditValue = value; }
        }

        protected override object ParseText(string text)
        {
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out var time) ? (object)time : EditValue;
        }

        protected override string FormatText(object value)
        {
            return value is DateTime time ? time.ToString("T", CultureInfo.CurrentCulture) : base.FormatText(value);
        }
    }
}
