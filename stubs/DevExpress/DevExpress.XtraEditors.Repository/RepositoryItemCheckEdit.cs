// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a check editor: caption, check style and the values standing for checked and unchecked.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = string.Empty;

        public string Caption
        {
            get { return caption; }
            set { caption = value; OnPropertiesChanged(); }
        }

        public CheckStyles CheckStyle { get; set; }

        public bool AllowGrayed { get; set; }

        public object ValueChecked { get; set; } = true;

        public object ValueUnchecked { get; set; } = false;

        public object ValueGrayed { get; set; }

        public CheckEditImageOptions ImageOptions { get; } = new CheckEditImageOptions();

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (!(item is RepositoryItemCheckEdit source)) return;
            caption = source.caption;
            CheckStyle = source.CheckStyle;
            AllowGrayed = source.AllowGrayed;
            ValueChecked = source.ValueChecked;
            ValueUnchecked = source.ValueUnchecked;
            ValueGrayed = source.ValueGrayed;
        }

        public bool AutoWidth { get; set; }

        public DevExpress.Utils.HorzAlignment GlyphAlignment { get; set; }

        /// <summary>Check editors of one group index (not -1) act as radio buttons.</summary>
        public int RadioGroupIndex { get; set; } = -1;
    }
}
