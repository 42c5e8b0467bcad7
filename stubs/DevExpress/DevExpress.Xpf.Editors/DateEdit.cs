// Stand-in for the DevExpress type DevExpress.Xpf.Editors.DateEdit (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Xpf.Editors
{
    /// <summary>A date editor; <see cref="DateTime"/> is its value as a date.</summary>
    public class DateEdit : PopupBaseEdit
    {
        public DateTime DateTime
        {
            get { return EditValue is DateTime value ? value : DateTime.MinValue; }
            set { EditValue = value; }
        }
    }
}
