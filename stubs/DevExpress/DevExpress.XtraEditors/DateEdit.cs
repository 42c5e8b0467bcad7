// Stand-in for the DevExpress type DevExpress.XtraEditors.DateEdit (not served here), written from the callers in this tree: called members only.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A date editor: typed dates are parsed by the current culture, and the drop-down is a month calendar.</summary>
    public class DateEdit : PopupBaseEdit
    {
        private MonthCalendar calendar;

        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        public DateTime DateTime
        {
            get { return EditValue is DateTime value ? value : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public event EventHandler DateTimeChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            DateTimeChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var value) ? (object)value : EditValue;
        }

        protected override Control CreatePopupControl()
        {
            calendar = new MonthCalendar { MaxSelectionCount = 1, ShowWeekNumbers = Properties.ShowWeekNumbers };
            if (EditValue is DateTime value) calendar.SetDate(value);
            calendar.DateSelected += (s, e) => ClosePopup();
            return calendar;
        }

        protected override object GetPopupValue()
        {
            if (calendar == null) return EditValue;
            var date = calendar.SelectionStart.Date;
            return EditValue is DateTime current ? date + current.TimeOfDay : date;
        }
    }
}
